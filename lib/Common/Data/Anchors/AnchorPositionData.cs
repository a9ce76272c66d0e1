/*
 * Row of an anchor-position CSV: a diameter string plus a group of named numeric columns.
 */
using BrideBex.Common.Data;
using System.Collections.Generic;

namespace Common.Data.Anchors
{
    public  class AnchorPositionData
    {
        [CsvHeader("DN/W")]
        [CsvHeader("DN/H")]
        [CsvHeader("DN")]
        public string Diameter { get; set; }

        [CsvHeaderGroup]
        public Dictionary<string, double> Data { get; set; }
    }
}
