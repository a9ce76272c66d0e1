/*
 * StepNicheModel holds a step niche's orientation, position and enabled flag, defaulting to None,
 * Front and disabled. The extension class turns StepNicheOrientation values into the text of their
 * DescriptionAttribute for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using BrideBex.Common.Extensions.Enums;

namespace Common.Model.Elements.Base
{
    public class StepNicheModel : INotifyPropertyChanged
    {
        public StepNicheOrientation Orientation { get; set; } = StepNicheOrientation.None;

        public StepNichePosition Position { get; set; } = StepNichePosition.Front;

        public bool IsEnabled { get; set; } = false;

        public event PropertyChangedEventHandler PropertyChanged;
    }


    public static class StepNicheOrientationExtension
    {
        /// <summary>
        /// A value with no DescriptionAttribute yields an empty string.
        /// </summary>
        public static string AsString(this StepNicheOrientation orientation)
        {
            var attribute = orientation.GetAttributeOfType<DescriptionAttribute>();
            if (attribute != null)
                return attribute.Description;
            return string.Empty;
        }

        /// <summary>
        /// Performs the same lookup as AsString and returns the description text, not a parsed
        /// number.
        /// </summary>
        public static string AsDouble(this StepNicheOrientation orientation)
        {
            var attribute = orientation.GetAttributeOfType<DescriptionAttribute>();
            if (attribute != null)
                return attribute.Description;
            return string.Empty;
        }

        /// <summary>
        /// The receiver only selects the extension. Every value of the enum is enumerated and
        /// mapped to its description.
        /// </summary>
        public static IEnumerable<string> GetOrientations(this StepNicheOrientation e)
        {
            return Enum.GetValues(typeof(StepNicheOrientation)).Cast<StepNicheOrientation>().Select(x => x.GetAttributeOfType<DescriptionAttribute>()).Select(x => x.Description);
        }
    }
}
