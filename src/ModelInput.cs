/*
 * Describes one row of a 15-column delimited source for ML.NET: LoadColumn fixes each field's
 * zero-based position, and ColumnName sets the name the model pipeline and prediction engine match
 * by. ConsumeModel passes instances of this class to its prediction engine, so these names and
 * types must agree with the schema the saved model was trained on.
 */
using Microsoft.ML.Data;

namespace MlopenML.Model
{
    public class ModelInput
    {
        /// <summary>
        /// Indexes run from 0 through 14 with no gaps, so inserting a column means renumbering
        /// every later attribute.
        /// </summary>
        [LoadColumn(0), ColumnName("Date")]
        public string Date { get; set; }

        [Microsoft.ML.Data.LoadColumnAttribute(1), Microsoft.ML.Data.ColumnNameAttribute("Open")]
        public float Open { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(2), Microsoft.ML.Data.ColumnNameAttribute("Close")]
        public float Close { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(3), Microsoft.ML.Data.ColumnNameAttribute("High+1")]
        public float High_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(4), Microsoft.ML.Data.ColumnNameAttribute("Low+1")]
        public float Low_1 { get; set; }


        /// <summary>
        /// This property and the other string-typed columns load as text, unlike the float columns
        /// beside them, and changing a type changes the schema the model sees.
        /// </summary>
        [Microsoft.ML.Data.LoadColumnAttribute(5), Microsoft.ML.Data.ColumnNameAttribute("EMA18+1")]
        public string EMA18_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(6), Microsoft.ML.Data.ColumnNameAttribute("EMA50+1")]
        public string EMA50_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(7), Microsoft.ML.Data.ColumnNameAttribute("EMA100+1")]
        public string EMA100_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(8), Microsoft.ML.Data.ColumnNameAttribute("SMA150+1")]
        public string SMA150_1 { get; set; }

        [Microsoft.ML.Data.LoadColumnAttribute(9), Microsoft.ML.Data.ColumnNameAttribute("SMA200+1")]
        public string SMA200_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(10), Microsoft.ML.Data.ColumnNameAttribute("Stoch 1+1")]
        public float Stoch_1_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(11), Microsoft.ML.Data.ColumnNameAttribute("Stoch2+1")]
        public string Stoch2_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(12), Microsoft.ML.Data.ColumnNameAttribute("MACD 1+1")]
        public float MACD_1_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(13), Microsoft.ML.Data.ColumnNameAttribute("MACD 2+1")]
        public string MACD_2_1 { get; set; }


        [Microsoft.ML.Data.LoadColumnAttribute(14), Microsoft.ML.Data.ColumnNameAttribute("RSI+1")]
        public string RSI_1 { get; set; }
    }
}
