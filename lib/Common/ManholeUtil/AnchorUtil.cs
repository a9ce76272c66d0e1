/*
 * Picks an anchor variant for a building element from its kind and dimensions, and reports whether
 * a variant carries the KugelKopfAnker marker. Dimensions are compared as exact doubles, so a
 * height of 529.9 does not match 530.
 */
using System;
using BrideBex.Common.Extensions.Enums;
using static Common.ManholeUtil.BauteilType;

namespace Common.ManholeUtil;

/// <summary>
/// This marker carries no data; HatKugel only checks whether it is present.
/// </summary>
public class KugelKopfAnkerAttribute : Attribute
{ }

public static class AnchorUtil
{
    public static AnchorType GetAnchorType(this BauteilType elementType, double diameter, double height)
    {
        switch (elementType)
        {
            case APT_Auflagering:
                return AnchorType.AT_KKA0055;

            case APT_Abdeckplatte:
            case APT_Konus:
                // Checks run in order: a Konus with height 530 gets AT_KA90, height 150 gets
                // AT_KKA0085, and any other height falls back to AT_KKA0055.
                if (height == 530) return AnchorType.AT_KA90;
                if (height == 150) return AnchorType.AT_KKA0085;
                return AnchorType.AT_KKA0055;

            case APT_Schachtring:
                if (diameter == 800) return AnchorType.AT_KA90;
                return AnchorType.AT_KKA0085;

            case APT_Unterteil:
                switch (diameter)
                {
                    case 600:
                        return AnchorType.AT_KKA0055;

                    case 800:
                        return AnchorType.AT_KKA0085;

                    case 1000:
                        return AnchorType.AT_KKA0085_74;

                    case 1200:
                        return AnchorType.AT_KKA0095;

                    case 1500:
                        return AnchorType.AT_KKA0120;

                    case 2000:
                        return AnchorType.AT_KKA0165;
                }
                // A diameter outside the six listed values, for example 900, leaves the switch
                // here and reaches the exception below.
                break;

                case APT_Durchlaufschacht:
                    return AnchorType.Versetzhuelse_90;
        }

        // Reached for USE_CLASS_ATTRIBUTE and for an Unterteil diameter that has no case.
        throw new ArgumentException("Unknown elementType");
    }

    public static bool HatKugel(this AnchorType anchorType)
    {
        // A non-null result means the value is marked as a KugelKopfAnker variant.
        return anchorType.GetAttributeOfType<KugelKopfAnkerAttribute>() != null;
    }
}
