/*
 * Trains a regression model from the CSV named by the first argument and saves it as MLModel.zip.
 * It then reads the same rows back and prints each row's Date, actual Close and predicted Score.
 */
using System;
using System.Collections.Generic;
using Microsoft.ML;
using MlopenML.Model;
using MlopenML.Stubs;

namespace MlopenML.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // With no arguments this throws IndexOutOfRangeException.
            string dataPath = args[0];
            string modelPath = "MLModel.zip";
            // Training runs before any prediction because every Predict call below reads this
            // saved model path.
            ModelBuilder.CreateModel(dataPath, modelPath);
            MLContext mlContext = new MLContext();
            IDataView data = mlContext.Data.LoadFromTextFile<ModelInput>(dataPath, separatorChar: ',', hasHeader: true);
            IEnumerable<ModelInput> rows = mlContext.Data.CreateEnumerable<ModelInput>(data, reuseRowObject: false);
            ConsumeModel consumeModel = new ConsumeModel();
            foreach (ModelInput row in rows)
            {
                ModelOutput output = consumeModel.Predict(row, modelPath);
                Console.WriteLine($"{row.Date}  Close {row.Close}  Score {output.Score}");
            }
        }
    }
}
