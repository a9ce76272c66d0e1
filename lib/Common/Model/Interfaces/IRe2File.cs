/*
 * Exposes a read-only Re2File instance on every implementing type.
 */
using BrideBex.Common.Data.CadFiles;

namespace Common.Model.Interfaces
{
    public interface IRe2File
    {
        Re2File Re2File { get; }
    }
}
