/*
 * Contract for loading data for a ManholeType from a path, synchronously.
 */
using Common.ManholeUtil;

namespace Common.Data.Directories
{
    public interface IDirectoryRegion
    {
        void Load(ManholeType manholeType, string path);
    }
}
