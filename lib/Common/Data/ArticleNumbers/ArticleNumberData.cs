/*
 * CSV row that pairs a lookup string (column String) with its article number (column Art.Nr.).
 */
using BrideBex.Common.Data;
using System;

namespace Common.Data.ArticleNumbers
{
    public  class ArticleNumberData
    {
        [CsvHeader("String")]
        public string String { get; set; }

        [CsvHeader("Art.Nr.")]
        public string ArticleNumber { get; set; }
    }
}
