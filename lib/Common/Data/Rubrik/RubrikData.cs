/*
 * Second part of the same row type: three more columns, each mapped to a string property by its
 * header text.
 */
using BrideBex.Common.Data;

namespace Common.Data.Rubrik
{
    public partial class RubrikData
    {
        [CsvHeader("Art.Nr.", false)]
        public string ArticleNumber { get; set; }

        [CsvHeader("PUB", false)]
        public string Rubrik { get; set; }

        [CsvHeader("HW", false)]
        public string HW { get; set; }
    }
}
