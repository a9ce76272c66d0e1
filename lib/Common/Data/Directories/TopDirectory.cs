/*
 * Loads the top data from the given folder and the cover ring tables from its Auflageringe
 * subfolder, passing the manhole type on to the cover ring loader.
 */
using System.IO;

using Common.Data.Directories;
using Common.Data.Top;

using Common.ManholeUtil;

using BrideBex.Common.Data;

namespace Common.Data.Directories
{
    public class TopDirectory : IDirectoryRegion
    {
        public TopData Top { get; set; } = new TopData();

        public CoverRingDirectory CoverRings { get; set; } = new CoverRingDirectory();

        public void Load(ManholeType manholeType, string path)
        {
            Top.Load(path);
            CoverRings.Load(manholeType, Path.Combine(path, "Auflageringe"));
        }
    }
}
