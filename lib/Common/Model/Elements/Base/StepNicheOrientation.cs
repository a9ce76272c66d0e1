/*
 * Gives none, left or right, each member labelled in German through Description.
 */
using System.ComponentModel;

namespace Common.Model.Elements.Base
{
    public enum StepNicheOrientation
    {
        [Description("Keine")]
        None = 0,
        [Description("Links")]
        Left = 1,
        [Description("Rechts")]
        Right = 2,
    }
}
