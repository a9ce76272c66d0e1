/*
 * Maps an article number to its rubrik by substring: the first entry whose ArticleNumber contains
 * the given text wins. An empty string is returned when the input, the table or a match is
 * missing.
 */
using Common.Data;
using System;
using System.Linq;

namespace Common.Model.Interfaces
{
    public static class RubrikUtil
    {
        public static string GetRubrik(string articleNumber)
        {
            if (string.IsNullOrEmpty(articleNumber)) { return string.Empty; }
            if (ExcelData.RubrikDirectory.RubrikPerArticle == null) { return string.Empty; }
            var rubrikData = ExcelData.RubrikDirectory.RubrikPerArticle.FirstOrDefault(x => x.ArticleNumber.Contains(articleNumber));
            if (rubrikData == null) { return string.Empty; }
            return rubrikData.Rubrik;
        }
    }
}
