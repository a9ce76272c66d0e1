/*
 * Resolves an article number for a part type in four steps. It reads the attribute's Type, reads
 * the FileAttribute on that Type, picks the loaded CSV data for that file, and finds the first row
 * whose String equals the type exactly. Each failed step returns a readable message in place of
 * the number, so callers always receive a string and no exception is thrown by these checks.
 */
using System;
using System.Linq;
using Common.Data.ArticleNumbers;
using Common.Data;
using Common.ManholeUtil;
using Common.Model.Elements;
using BrideBex.Common.Data;
using BrideBex.Common.Extensions.Enums;

namespace Common.Model.Interfaces
{
    public static class ArticleNumberUtil
    {
        public static string GetArticleNumber(BauteilTypeAttribute bauteilTypeAttribute, string type)
        {
            if (bauteilTypeAttribute == null) { return "bauteilTypeAttribute missing on: " + type;}
            var typ = bauteilTypeAttribute.Type;
            var fileAttribute = typ.GetAttributeOfType<FileAttribute>();
            if (fileAttribute == null) { return $"FileAttribute missing on BauteilType {typ}";}
            if (!ExcelData.ArticleNumberDirectory.Files.Parts.ContainsKey(fileAttribute.File)) { return "Artikelnummer " + fileAttribute.File + ".csv fehlt"; }
            CsvData<ArticleNumberData> dataPerFile = ExcelData.ArticleNumberDirectory.Files.Parts[fileAttribute.File];
            var data = dataPerFile.Data.FirstOrDefault(x => x.String.Equals(type));
            if (data == null) { return "Keine Artikelnummer fuer Typ " + type + " in " + fileAttribute.File + ".csv"; }
            return data.ArticleNumber;
        }
    }
}
