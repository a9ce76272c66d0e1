/*
 * Reads attributes from StepNichePosition values. AsString returns the Description text, or an
 * empty string if there is none. AsDouble returns the DoubleAttribute value, or 0 if there is
 * none. GetPositions lists the Description of every enum value and ignores the value it is called
 * on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BrideBex.Common.Extensions.Enums;

namespace Common.Model.Elements.Base
{
    public static class StepNichePositionExtension
    {
        public static string AsString(this StepNichePosition position)
        {
            DescriptionAttribute attribute = position.GetAttributeOfType<DescriptionAttribute>();
            if (attribute != null)
            {
                return attribute.Description;
            }
            return string.Empty;
        }

        public static double AsDouble(this StepNichePosition position)
        {
            BrideBex.Common.Extensions.Attributes.DoubleAttribute attribute = position.GetAttributeOfType<BrideBex.Common.Extensions.Attributes.DoubleAttribute>();
            if (attribute != null)
            {
                return attribute.Value;
            }
            return 0;
        }

        public static IEnumerable<string> GetPositions(this StepNichePosition e)
        {
            // Enum.GetValues orders the values by their underlying numbers, so the descriptions
            // come out in that order.
            return Enum.GetValues(typeof(StepNichePosition))
                .Cast<StepNichePosition>()
                .Select(x => x.GetAttributeOfType<DescriptionAttribute>())
                .Select(x => x.Description);
        }
    }

}
