/*
 * Holds the single float the prediction engine returns as Score.
 */
namespace MlopenML.Model
{
    public class ModelOutput
    {
        // Predicted price
        public float Score { get; set; }
    }
}
