/*
 * CSV row pairing a value from the PRIMA column with one from the Konfigurator column.
 */
using BrideBex.Common.Data;

namespace Common.Data.PRIMA.Entries
{
    public class DirectValueMapping
    {
        [CsvHeader("PRIMA", false)]
        public string PrimaValue { get; set; }

        [CsvHeader("Konfigurator", false)]
        public string OtherValue { get; set; }
    }
}
