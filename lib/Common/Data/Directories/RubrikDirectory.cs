using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using Common.Data.PRIMA;
using Common.Data.Rubrik;

using Common.ManholeUtil;

using BrideBex.Common.Data;
using BrideBex.Common.Data.Reader;

namespace Common.Data.Directories
{
    public class RubrikDirectory : IDirectoryRegion
    {
        public IEnumerable<RubrikData> RubrikPerArticle { get; set; } = null;

        private string path;

        /// <summary>
        /// Blocks until the table is read, so RubrikPerArticle is set once Load returns, and a
        /// read error is thrown to the caller.
        /// </summary>
        public void Load(ManholeType manholeType, string path)
        {
            this.path = path;
            using CsvReader<RubrikData> reader = new(Path.Combine(path, "Zuordnung_ART-PUB.CSV"), ';');
            RubrikPerArticle = Task.Run(() => reader.ReadCsv()).Result;
        }
    }
}
