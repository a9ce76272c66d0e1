using System;
using System.Linq;
using BrideBex.Common.Extensions.Enums;
using static Common.ManholeUtil.ManholeType;

namespace Common.ManholeUtil;
public static class ManholeTypeUtil
{
    private static readonly Array TYPES = Enum.GetValues(typeof(ManholeType));

    /// <summary>
    /// Matches the Path attribute case-insensitively, not the member name; no match gives UNKNOWN,
    /// and a null input throws.
    /// </summary>
    public static ManholeType ConvertType(string str)
    {
        foreach (ManholeType type in TYPES)
        {
            var path = type.GetAttributeOfType<PathAttribute>().Path;
            if (path.ToLower() == str.ToLower())
            {
                return type;
            }
        }
        return UNKNOWN;
    }

    /// <summary>
    /// Returns UNKNOWN for integers that match no defined member instead of casting blindly.
    /// </summary>
    public static ManholeType FromInt(int intValue)
    {
        foreach (ManholeType type in TYPES)
        {
            if (type == (ManholeType) intValue)
            {
                return type;
            }
        }
        return UNKNOWN;
    }

    /// <summary>
    /// Determines whether the specified manhole type is one of the given types. This method exists to
    /// provide a shorter syntax instead of writing
    /// <code>
    /// manholeType == CENTUB || manholeType == CREMA || ... || manholeType == ALBELIO
    /// </code> instead there is the shorter option
    /// <code>
    /// manholeType.IsType(CENTUB, CREMA, ALBELIO)
    /// </code>
    /// </summary>
    /// <param name="manhole"></param>
    /// <param name="manholeType"></param>
    /// <returns></returns>
    public static bool IsType(this ManholeType manhole, params ManholeType[] manholeType)
    {        
        // An empty list always gives false.
        return manholeType.Contains(manhole);
    }
}
