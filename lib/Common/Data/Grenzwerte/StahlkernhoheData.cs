/*
 * CSV row type mapping a DN text column to int-keyed StahlkernhoheType values, read through a
 * dictionary header attribute rather than a header group.
 */
using BrideBex.Common.Data;
using BrideBex.Common.Data.Attributes;
using System.Collections.Generic;

namespace Common.Data.Grenzwerte
{
    public sealed class StahlkernhoheData
    {
        [CsvHeader("DN", false)]
        public string Diameter { get; set; }

        [CsvHeaderDictionaryAttribute]
        public Dictionary<int, StahlkernhoheType> StahlkernhoheDict { get; set; }
    }
}
