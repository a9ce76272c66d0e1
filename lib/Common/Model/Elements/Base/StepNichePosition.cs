/*
 * Names three positions, each tagged with a German Description label and a DoubleAttribute value,
 * stepping by a quarter from 0.25 through 0.5 to 0.75.
 */
using System.ComponentModel;
using BrideBex.Common.Extensions.Attributes;

namespace Common.Model.Elements.Base
{
    public enum StepNichePosition
    {
        [Description("Vorne")]
        [DoubleAttribute(0.25)]
        Front = 0,
        [Description("Mitte")]
        [DoubleAttribute(0.5)]
        Center = 1,
        [Description("Hinten")]
        [DoubleAttribute(0.75)]
        Back = 2,
    }
}
