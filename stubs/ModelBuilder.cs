// Stand-in for Model Builder's training, which cannot be had here: it trains and saves a small
// regression model with ModelInput's schema, so that ConsumeModel has a model to load.
using Microsoft.ML;
using Microsoft.ML.Data;
using MlopenML.Model;

namespace MlopenML.Stubs
{
    public static class ModelBuilder
    {
        public static void CreateModel(string dataFilePath, string modelFilePath)
        {
            MLContext mlContext = new MLContext(seed: 0);
            IDataView data = mlContext.Data.LoadFromTextFile<ModelInput>(dataFilePath, separatorChar: ',', hasHeader: true);
            IEstimator<ITransformer> pipeline = mlContext.Transforms.Concatenate("Features", "Open", "High+1", "Low+1", "Stoch 1+1", "MACD 1+1")
                .Append(mlContext.Transforms.NormalizeMinMax("Features"))
                .Append(mlContext.Regression.Trainers.Sdca(labelColumnName: "Close"));
            ITransformer model = pipeline.Fit(data);
            mlContext.Model.Save(model, data.Schema, modelFilePath);
        }
    }
}
