/*
 * Reads Dichtungen.csv into SealData rows on a worker task and blocks until that finishes, then
 * loads the .re2 seal files from the same folder. Seals stays null until Load runs, and a read
 * failure reaches the caller from Wait as an AggregateException.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using Common.Data.Common;
using Common.Data.Construction_Seals;

using Common.ManholeUtil;

using BrideBex.Common.Data;
using BrideBex.Common.Data.Reader;

namespace Common.Data.Directories
{
    public class InletDirectory : IDirectoryRegion
    {
        public IEnumerable<SealData> Seals { get; set; }

        public Re2Files Re2Seals { get; set; } = new Re2Files();

        public void Load(ManholeType manholeType, string path)
        {
            Task.Run(async () =>
            {
                using CsvReader<SealData> reader = new(Path.Combine(path, "Dichtungen.csv"), ';');
                Seals = await reader.ReadCsv();

            }).Wait();

            Re2Seals.Load(path);
        }
    }
}
