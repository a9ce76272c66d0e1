/*
 * Adds three string columns to RubrikData, bound by header name from the Zuordnung_ART-PUB.CSV
 * table that RubrikDirectory reads.
 */
namespace Common.Data.Rubrik
{
    using BrideBex.Common.Data;

    using System.Collections.Concurrent;

    public partial class RubrikData
    {
        [CsvHeader("Rubrik-Nummer", false)]
        public string NummerRubrik { get; set; }

        [CsvHeader("Thema-Nummer", false)]
        public string Nummer { get; set; }

        [CsvHeader("Rubrik-Name", false)]
        public string BauteilRubrik { get; set; }
    }
}
