/*
 * CSV row that pairs a type string (column String) with its article number (column Art.Nr.).
 */
using BrideBex.Common.Data;
using System;

namespace Common.Data.ArticleNumbers
{
    public  class BodenArticleNumber
    {
        [CsvHeader("String")]
        public string Type { get; set; }

        [CsvHeader("Art.Nr.")]
        public string ArtNr { get; set; }
    }
}
