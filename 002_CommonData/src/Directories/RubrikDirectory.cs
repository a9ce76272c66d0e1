using System.Collections.Generic;
using System.IO;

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
        /// async void: the caller cannot await this. RubrikPerArticle stays null until the read
        /// finishes, and exceptions are not returned to the caller.
        /// </summary>
        public async void Load(ManholeType manholeType, string path)
        {
            this.path = path;
            using CsvReader<RubrikData> reader = new(Path.Combine(path, "Zuordnung_ART-PUB.CSV"), ';');
            RubrikPerArticle = await reader.ReadCsv();
        }
    }
}
