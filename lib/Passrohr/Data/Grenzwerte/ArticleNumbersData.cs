/*
 * Maps one row of the article-number CSV to its Rubrik column and a Diameters dictionary keyed by
 * int.
 */
using BrideBex.Common.Data;
using BrideBex.Common.Data.Attributes;
using System.Collections.Generic;

namespace Passrohr.Data.Grenzwerte
{
    public class ArticleNumbersData
    {
        [CsvHeaderAttribute("Rubrik", false)]
        public string Rubrik { get; set; }

        [CsvHeaderDictionaryAttribute()]
        public Dictionary<int, string> Diameters { get; set; }
    }
}
