/*
 * CSV row mapping a Muffe column value to int-keyed seal names, read through a dictionary header
 * attribute.
 */
using BrideBex.Common.Data;
using BrideBex.Common.Data.Attributes;
using System.Collections.Generic;

namespace Common.Data.Seals
{
    public class SealsPerPipeData
    {
        [CsvHeader("Muffe", false)]
        public string Pipe { get; set; }

        [CsvHeaderDictionary]
        public IDictionary<int, string> Seals { get; set; }
    }
}
