/*
 * Tests ConsumeModel against a model trained into a new temp file from data.csv beside the test
 * binaries. One test requires every CSV row's prediction to be within one unit of its Close. The
 * other requires an instance to keep the engine it first loaded, while new instances load their
 * own path.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.ML;
using MlopenML.Model;
using MlopenML.Stubs;
using Xunit;

namespace MlopenML.Model.Tests
{
    public class ConsumeModelTests
    {
        private static readonly string DataPath = Path.Combine(AppContext.BaseDirectory, "data.csv");

        private static string CreateModel()
        {
            string modelPath = Path.GetTempFileName();
            ModelBuilder.CreateModel(DataPath, modelPath);
            return modelPath;
        }

        [Fact]
        public void PredictsEachRowOfTheCsvNearItsClose()
        {
            string modelPath = CreateModel();
            MLContext mlContext = new MLContext();
            IDataView data = mlContext.Data.LoadFromTextFile<ModelInput>(DataPath, separatorChar: ',', hasHeader: true);
            ModelInput[] rows = mlContext.Data.CreateEnumerable<ModelInput>(data, reuseRowObject: false).ToArray();
            ConsumeModel consumeModel = new ConsumeModel();

            // These pin the fixture: ten data rows after the header, the first dated 2024-03-01
            // with Close 101.1.
            Assert.Equal(10, rows.Length);
            Assert.Equal("2024-03-01", rows[0].Date);
            Assert.Equal(101.1f, rows[0].Close);
            foreach (ModelInput row in rows)
            {
                Assert.InRange(consumeModel.Predict(row, modelPath).Score, row.Close - 1f, row.Close + 1f);
            }
            File.Delete(modelPath);
        }

        [Fact]
        public void InstanceReusesItsEngineWhileANewInstanceLoadsTheNewPath()
        {
            string modelPath = CreateModel();
            string missingPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            ModelInput row = new ModelInput { Open = 104.1f, High_1 = 107.4f, Low_1 = 105.9f, Stoch_1_1 = 88.6f, MACD_1_1 = 1.3f };
            ConsumeModel consumeModel = new ConsumeModel();
            float score = consumeModel.Predict(row, modelPath).Score;

            // The path names no file, yet the score matches, so this instance reuses the engine
            // from its first call.
            Assert.Equal(score, consumeModel.Predict(row, missingPath).Score);
            // A fresh instance does load the missing path and throws.
            Assert.Throws<FileNotFoundException>(() => new ConsumeModel().Predict(row, missingPath));

            ConsumeModel first = new ConsumeModel();
            // The factory runs only when first.Predict first reads the engine. So the other
            // thread's fresh instance predicts while this engine is still being built, and it must
            // still throw. Join makes that check finish before an engine is returned.
            first.PredictionEngine = new Lazy<PredictionEngine<ModelInput, ModelOutput>>(() =>
            {
                Thread other = new Thread(() => Assert.Throws<FileNotFoundException>(() => new ConsumeModel().Predict(row, missingPath)));
                other.Start();
                other.Join();
                return ConsumeModel.CreatePredictionEngine();
            });
            Assert.Equal(score, first.Predict(row, modelPath).Score);
            File.Delete(modelPath);
        }
    }
}
