using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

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
            return new Re2File(Path.Combine(path, seal + ".re2"), 1);

        }

        /// <summary>
        /// Blocks until the table is read, so SealsPerPipe is set once Load returns, and a read
        /// error is thrown to the caller.
        /// </summary>
        public void Load(ManholeType manholeType, string path)
        {
            this.path = path;
            using CsvReader<SealsPerPipeData> reader = new(Path.Combine(path, "DichtungPerMuffe.CSV"), ';');
            SealsPerPipe = Task.Run(() => reader.ReadCsv()).Result;
        }
    }
}
