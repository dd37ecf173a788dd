using System;
using Microsoft.ML;
using Microsoft.ML.Data;

namespace MlopenML.Model
{
    /// <summary>
    /// Each instance owns its own prediction engine, but all instances on one thread share the static model path.
    /// </summary>
    public class ConsumeModel
    {
        [ThreadStatic]
        public static string MODEL_FILEPATH;
        // For more info on consuming ML.NET models, visit https://aka.ms/model-builder-consume
        // Method for consuming model in your app
        public ModelOutput Predict(ModelInput input, string modelPath)
        {
            // The path only matters before this instance's engine is first built. Later calls
            // reuse that engine, and their path is never read.
            MODEL_FILEPATH = modelPath;
            return PredictionEngine.Value.Predict(input);
        }

        // For more info on consuming ML.NET models, visit https://aka.ms/model-builder-consume
        // Method for creating the Model's PredictionEngine to use for consuming the model
        public static PredictionEngine<ModelInput, ModelOutput> CreatePredictionEngine()
        {
            MLContext mlContext = new MLContext();
            // Loads from this thread's path as it stands when the engine is first built. Another
            // thread setting its own path does not change which file is read.
            ITransformer mlModel = mlContext.Model.Load(MODEL_FILEPATH, out DataViewSchema modelInputSchema);
            // Passing true lets input columns that the loaded model does not use be absent.
            return mlContext.Model.CreatePredictionEngine<ModelInput, ModelOutput>(mlModel, true);
        }

        // For more info on consuming ML.NET models, visit https://aka.ms/model-builder-consume
        // Lazy loading for the PredictionEngine is recommended to optimize resource usage
        public Lazy<PredictionEngine<ModelInput, ModelOutput>> PredictionEngine = new Lazy<PredictionEngine<ModelInput, ModelOutput>>(CreatePredictionEngine);
    }
}
