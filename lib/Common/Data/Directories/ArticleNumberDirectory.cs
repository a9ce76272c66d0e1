/*
 * Loads the article number files from the given folder into Files when Load is called.
 */
using Common.Data.ArticleNumbers;

using Common.ManholeUtil;

using BrideBex.Common.Data;

namespace Common.Data.Directories
{
    public class ArticleNumberDirectory : IDirectoryRegion
    {
        public ArticleNumberFiles Files { get; set; } = new();

        public void Load(ManholeType manholeType, string path)
        {
            Files.Load(path);
        }
    }
}
