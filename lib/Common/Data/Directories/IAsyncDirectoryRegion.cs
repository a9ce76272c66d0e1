/*
 * Contract for loading data for a ManholeType from a path, awaitable.
 */
using Common.ManholeUtil;

using System.Threading.Tasks;

namespace Common.Data.Directories
{
    public interface IAsyncDirectoryRegion
    {
        Task Load(ManholeType manholeType, string path);
    }
}
