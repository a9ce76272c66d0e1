/*
 * Directory file set that overrides the search pattern to *.re2 and adds no loading logic of its
 * own.
 */
using BrideBex.Common.Data;
using BrideBex.Common.Data.CadFiles;

namespace Common.Data.Common
{
    public sealed class Re2Files : DirectoryFilesData
    {
        public override string SearchPattern => "*.re2";

        public Re2Files() : base("*")
        {
        }
    }
}
