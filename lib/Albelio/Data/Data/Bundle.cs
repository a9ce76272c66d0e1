/*
 * Holds one bundle's values, each bound to a CSV header through CsvHeader, plus AltitudeDelta,
 * which has no header and is computed after loading.
 */
using BrideBex.Common.Data;

namespace Albelio.Data.Data
{
    /// <summary>
    /// Appears in AlbelioSpecification.Bundles, whose CsvHeaderList attribute names this type, so
    /// header changes here affect how those rows are read.
    /// </summary>
    public class Bundle
    {
        /// <summary>
        /// Nennweite
        /// </summary>
        [CsvHeader("NW")]
        public int Nw { get; set; }

        /// <summary>
        /// Gradient
        /// </summary>
        [CsvHeader("J")]
        public double Gradient { get; set; }

        /// <summary>
        /// Angle
        /// </summary>
        [CsvHeader("? (abs.)")]
        public int Angle { get; set; }

        /// <summary>
        /// SoleJump
        /// </summary>
        [CsvHeader("Sohlensprung")]
        public double SoleJump { get; set; }

        /// <summary>
        /// Axle Length
        /// </summary>
        [CsvHeader("Achslaenge")]
        public double AxleLength { get; set; }

        [CsvHeader("a")]
        public double a { get; set; }

        [CsvHeader("La")]
        public int La { get; set; }

        [CsvHeader("Le")]
        public int Le { get; set; }

        /// <summary>
        /// Bend Length
        /// </summary>
        [CsvHeader("Lb")]
        public double Lb { get; set; }

        [CsvHeader("r")]
        public double r { get; set; }

        /// <summary>
        /// T1
        /// </summary>
        [CsvHeader("t1")]
        public double t1 { get; set; }

        /// <summary>
        /// AlbelioCsvData.ReadFiles sets this to (t1 - Base.T1) / 1000.0 using the owning
        /// specification's base. Otherwise it keeps the default 0 until set.
        /// </summary>
        public double AltitudeDelta { get; set; }
    }
}
