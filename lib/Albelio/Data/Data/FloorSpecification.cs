using BrideBex.Common.Data;

namespace Albelio.Data.Data
{
    /// <summary>
    /// Base part of a variant; Diameter is the key callers filter on, and T1 is the reference
    /// height for inlet altitude deltas.
    /// </summary>
    public class FloorSpecification
    {
        /// <summary>
        /// Article Number
        /// </summary>
        [CsvHeader("Art.-Nr.")]
        public string ArticleNumber { get; set; }

        /// <summary>
        /// Diameter
        /// </summary>
        [CsvHeader("D")]
        public int Diameter { get; set; }

        /// <summary>
        /// Height
        /// </summary>
        [CsvHeader("H")]
        public int Height { get; set; }

        /// <summary>
        /// Wall Thickness
        /// </summary>
        [CsvHeader("W")]
        public int WallThickness { get; set; }

        /// <summary>
        /// T1
        /// </summary>
        [CsvHeader("bt1")]
        public int T1 { get; set; }

        /// <summary>
        /// Berm Gradient
        /// </summary>
        [CsvHeader("Bermengefaelle")]
        public int BermGradient { get; set; }

        /// <summary>
        /// Berm Distance
        /// </summary>
        [CsvHeader("Bermenhoehe")]
        public int BermeOkDistance { get; set; }
    }
}
