/*
 * Returns the Path attribute text of a manhole type; each ManholeType value declares one.
 */
namespace Common.ManholeUtil;

using BrideBex.Common.Extensions.Enums;

public static class ManholeTypeExtension
{
    public static string GetPath(this ManholeType type)
    {
       return type.GetAttributeOfType<PathAttribute>().Path;
    }
}
