using Passrohr.Data.Grenzwerte;
using BrideBex.Common.Data.Reader;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Passrohr.Data
{
    public class GrenzwertData
    {
        public IEnumerable<LengthRangeData> LengthRanges;
        public IEnumerable<ArticleNumbersData> ArticleNumbers;

        public void Load(string path)
        {
            // Blocks until ArtikelNummern.csv is read, so the reader stays open for the whole read
            // and ArticleNumbers is set once Load returns.
            using (var reader = new CsvReader<ArticleNumbersData>(Path.Combine(path, "ArtikelNummern.csv")))
            {
                ArticleNumbers = Task.Run(() => reader.ReadCsv()).Result;
            }

            // Blocks until Laenge.csv is read, so LengthRanges is set once Load returns.
            Task.Run(async () =>
            {
                using (var reader = new CsvReader<LengthRangeData>(Path.Combine(path, "Laenge.csv")))
                {
                    LengthRanges = await reader.ReadCsv();

                }
            }).Wait();
        }
    }
}
