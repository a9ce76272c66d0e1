using System.Collections.Generic;
using System.IO;

using Common.Data.Seals;

using Common.ManholeUtil;

using BrideBex.Common.Data;
using BrideBex.Common.Data.CadFiles;
using BrideBex.Common.Data.Reader;

namespace Common.Data.Directories
{
    /// <summary>
    /// Seal assignments per socket and seal drawings read on demand.
    /// </summary>
    public class SealsDirectory : IDirectoryRegion
    {
        public IEnumerable<SealsPerPipeData> SealsPerPipe { get; set; } = null;

        private string path;

        /// <summary>
        /// Builds a new Re2File on every call from seal + ".re2" under the loaded path.
        /// </summary>
        public Re2File GetSeal(string seal)
        {
            var pipeSpecificPath = Path.Combine(seal + ".re2");
            return new Re2File(Path.Combine(path, pipeSpecificPath), 1);
        }

        /// <summary>
        /// async void: SealsPerPipe stays null until the read completes, and the caller cannot wait
        /// for it.
        /// </summary>
        public async void Load(ManholeType manholeType, string path)
        {
            this.path = path;
            using CsvReader<SealsPerPipeData> reader = new(Path.Combine(path, "DichtungPerMuffe.CSV"), ';');
            SealsPerPipe = await reader.ReadCsv();
        }
    }
}
