/*
 * Extension methods that read a plant's id and email from its ManufacturingPlantAttribute and test
 * for UNKNOWN; both readers throw ArgumentException for UNKNOWN before looking up the attribute.
 */
using System;

using BrideBex.Common.Extensions.Enums;

namespace Common.ManholeUtil;

public static class ManufacturingPlantUtil
{
    public static string GetPlantId(this ManufacturingPlant plant)
    {
        // Without this check UNKNOWN would fail with a NullReferenceException on the missing
        // attribute.
        if (plant.Equals(ManufacturingPlant.UNKNOWN)) throw new ArgumentException("Plant must not be UNKNOWN");
        return plant.GetAttributeOfType<ManufacturingPlantAttribute>().Plant;
    }

    public static string GetEmail(this ManufacturingPlant plant)
    {
        if (plant.Equals(ManufacturingPlant.UNKNOWN)) throw new ArgumentException("Plant must not be UNKNOWN");
        return plant.GetAttributeOfType<ManufacturingPlantAttribute>().Email;
    }

    /// <summary>
    /// Lets a caller check first instead of catching the ArgumentException that GetPlantId and
    /// GetEmail throw for UNKNOWN.
    /// </summary>
    public static bool IsUnknown(this ManufacturingPlant plant)
    {
        return plant.Equals(ManufacturingPlant.UNKNOWN);
    }
}
