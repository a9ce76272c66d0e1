/*
 * CSV row of a pipe name and its int-keyed inner diameters; GetInnerDiameter reads Diameters using
 * the truncated nominal diameter as the key.
 */
using BrideBex.Common.Data;
using BrideBex.Common.Data.Attributes;
using System.Collections.Generic;

namespace Common.Data.Grenzwerte
{
    public sealed class InnerDiameterData
    {
        [CsvHeader("Innendurchmesser", false)]
        public string Pipe { get; set; }

        [CsvHeaderDictionaryAttribute]
        public Dictionary<int, double> Diameters { get; set; }
    }
}
