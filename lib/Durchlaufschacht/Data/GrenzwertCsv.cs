/*
 * One row of the limits table: a type label plus minimum and maximum bend angle and bend distance
 * for inlet and outlet, and a gradient range, each property tagged with its column header name.
 */
using BrideBex.Common.Data;

namespace Durchlaufschacht.Data
{
    public class GrenzwertCsv
    {
        /// <summary>
        /// Type is the only text column; the other ten properties are doubles in min/max pairs.
        /// </summary>
        [CsvHeader("Bezeichnung")]
        public string Type { get; set; }

        [CsvHeader("Einlauf_Knickwinkel_Min")]
        public double MinKnickwinkelEinlauf { get; set; }

        [CsvHeader("Einlauf_Knickwinkel_Max")]
        public double MaxKnickwinkelEinlauf { get; set; }

        [CsvHeader("Einlauf_Knickabstand_Min")]
        public double MinKnickabstandEinlauf { get; set; }

        [CsvHeader("Einlauf_Knickabstand_Max")]
        public double MaxKnickabstandEinlauf { get; set; }

        [CsvHeader("Auslauf_Knickwinkel_Min")]
        public double MinKnickwinkelAuslauf { get; set; }

        [CsvHeader("Auslauf_Knickwinkel_Max")]
        public double MaxKnickwinkelAuslauf { get; set; }

        [CsvHeader("Auslauf_Knickabstand_Min")]
        public double MinKnickabstandAuslauf { get; set; }

        [CsvHeader("Auslauf_Knickabstand_Max")]
        public double MaxKnickabstandAuslauf { get; set; }

        /// <summary>
        /// The gradient limits have no inlet or outlet split, unlike the bend limits above.
        /// </summary>
        [CsvHeader("Gradient_Min")]
        public double MinGradient { get; set; }

        [CsvHeader("Gradient_Max")]
        public double MaxGradient { get; set; }
    }
}
