
/*
 * Declares an empty class with no members.
 */
using Common.ManholeUtil;

using BrideBex.Common.Data;

namespace Common.Data.Directories
{
    class BasePipeDirectory
    {
    }
}
