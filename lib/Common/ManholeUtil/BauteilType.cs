/*
 * Kinds of building element, each with a File name; some pairs share a name. GetAnchorType throws
 * for USE_CLASS_ATTRIBUTE.
 */
namespace Common.ManholeUtil;

public enum BauteilType
{
    [File("Auflagering")]
    APT_Auflagering,

    [File("Konus")]
    APT_Abdeckplatte,

    [File("Konus")]
    APT_Konus,

    [File("Ring")]
    APT_Schachtring,

    [File("Boden")]
    APT_Unterteil,

    [File("Boden")]
    APT_Durchlaufschacht,

    USE_CLASS_ATTRIBUTE
}
