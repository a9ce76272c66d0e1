/*
 * A DirectoryFilesData over the top folder only, with SearchPattern overridden to ".*re2".
 */
using BrideBex.Common.Data;
using System.IO;

namespace Common.Data.Top
{
    public sealed class CoverRingFiles : DirectoryFilesData
    {
        public override string SearchPattern => ".*re2";

        public CoverRingFiles() : base("*", SearchOption.TopDirectoryOnly)
        {

        }
    }
}
