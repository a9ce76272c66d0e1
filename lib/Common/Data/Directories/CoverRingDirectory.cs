/*
 * Loads the semicolon-separated table of allowed cover rings and the cover ring type files from
 * one folder. TopExtension reads the allowed table to choose ring types for a top type.
 */
using System.IO;

using Common.Data.Top;

using Common.ManholeUtil;

using BrideBex.Common.Data;

namespace Common.Data.Directories
{
    public class CoverRingDirectory : IDirectoryRegion
    {
        public CsvData<CoverRingData> AllowedCoverRings { get; set; } = new CsvData<CoverRingData>(';');

        public CoverRingFiles CoverRingTypes { get; set; } = new CoverRingFiles();

        public void Load(ManholeType manholeType, string path)
        {
            AllowedCoverRings.LoadData(Path.Combine(path, "Erlaubte_Konen.CSV"));
            CoverRingTypes.Load(path);
        }
    }
}
