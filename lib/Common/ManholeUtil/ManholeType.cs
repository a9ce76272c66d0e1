/*
 * Manhole kinds, each with a Path that ConvertType matches case-insensitively and GetPath returns.
 */
using System.ComponentModel;

namespace Common.ManholeUtil;

public enum ManholeType
{
    /// <summary>
    /// UNKNOWN is the first value, so it is zero and the enum default; it has no Description.
    /// </summary>
    [Path("UNKNOWN")]
    UNKNOWN,

    [Path("CENTUB")]
    [Description("CENTUB")]
    CENTUB,

    [Path("CREMA")]
    [Description("CREMA")]
    CREMA,

    [Path("ALBELIO")]
    [Description("ALBELIO")]
    ALBELIO,

    [Path("CENTUB Durchlaufschacht")]
    [Description("Durchlaufschacht")]
    CENTUB_DURCHLAUFSCHACHT,

    [Path("Kanalrohr")]
    [Description("Kanalrohr")]
    KANALROHR
}
