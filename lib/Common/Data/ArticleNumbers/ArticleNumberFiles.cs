/*
 * Reads each top-level .csv file of a directory as a semicolon-separated table into Parts, keyed
 * by a name taken from the file name. Loaded clears Parts and refills it from Files.
 */
using BrideBex.Common.Data;
using System;
using System.Collections.Generic;
using System.IO;

namespace Common.Data.ArticleNumbers
{
    public class ArticleNumberFiles : DirectoryFilesData
    {
        public Dictionary<string, CsvData<ArticleNumberData>> Parts = new Dictionary<string, CsvData<ArticleNumberData>>();

        public ArticleNumberFiles() : base("*.csv", SearchOption.TopDirectoryOnly)
        {
        }
        public override void Loaded()
        {
            Parts.Clear();
            foreach (var fileInfo in Files)
            {
                CsvData<ArticleNumberData> csv = new CsvData<ArticleNumberData>(';', 0);
                csv.LoadData(fileInfo.FullName);

                var name = Path.GetFileNameWithoutExtension(fileInfo.FullName);
                // The key is the file name without extension and without any "AnkerPosition" text,
                // so Prices.csv stays Prices. Keys that collide make Add throw.
                name = name.Replace("AnkerPosition", "");

                Parts.Add(name, csv);
            }
        }
    }
}
