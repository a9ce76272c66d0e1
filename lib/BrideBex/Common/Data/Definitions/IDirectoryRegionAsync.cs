using System.Threading.Tasks;

namespace BrideBex.Common.Data.Definitions
{
    /// <summary>
    /// Interface to read whole directories (recursive) asynchronously
    /// </summary>
    public interface IDirectoryRegionAsync
    {
        /// <summary>
        /// loads all elements of the entire directory including subdirectories
        /// </summary>
        /// <param name="path">full path with directory only e.g. c:/windows/system32</param>
        Task Load(string path);
    }
}
