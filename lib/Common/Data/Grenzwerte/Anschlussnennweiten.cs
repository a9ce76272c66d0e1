/*
 * CSV row type mapping a DN text column to a group of int-keyed BaseConnectionWallType values.
 */
using BrideBex.Common.Data;
using System.Collections.Generic;

namespace Common.Data.Grenzwerte
{
    public sealed class Anschlussnennweiten
    {
        [CsvHeader("DN", false)]
        public string Diameter { get; set; }

        [CsvHeaderGroup]
        public Dictionary<int, BaseConnectionWallType> Diameters { get; set; }
    }
}
