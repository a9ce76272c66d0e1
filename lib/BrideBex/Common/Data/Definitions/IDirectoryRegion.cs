namespace BrideBex.Common.Data.Definitions
{
    /// <summary>
    /// Interface to read whole directories (recursive)
    /// </summary>
    public interface IDirectoryRegion
    {
        /// <summary>
        /// loads all elements of the entire directory including subdirectories
        /// </summary>
        /// <param name="path">full path with directory only e.g. c:/windows/system32</param>
        void Load(string path);
    }
}
