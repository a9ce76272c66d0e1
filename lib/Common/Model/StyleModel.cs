/*
 * Holds the four drawing styles of a manhole and exposes them under display names through a
 * dictionary built on each access.
 */
using System.Collections.Generic;
using BrideBex.Common.Allplan.Styling;

namespace Common.Model
{
    public class StyleModel
    {
        public Dictionary<string, Style> AllStyles
        {
            get
            {
                // A new dictionary is created on every get, so adding or removing entries in it
                // does not change the model's style properties.
                return new Dictionary<string, Style>()
                {
                    { "Allgemein", GeneralStyle },
                    { "Anker", AnchorStyle },
                    { "Schachtboden Dichtungen", BaseSealStyle },
                    { "Schachtaufbau Dichtungen", ConstructionSealStyle },
                };
            }
        }
        
        public Style GeneralStyle { get; set; } = new Style(1, 0, 1, 945, 1, "", false);
        public Style AnchorStyle { get; set; } = new Style(5, 0, 1, 1, 1, "", false);
        public Style BaseSealStyle { get; set; } = new Style(7, 0, 1, 1, 1, "", false);
        public Style ConstructionSealStyle { get; set; } = new Style(6, 0, 1, 1, 1, "", false);
    }
}
