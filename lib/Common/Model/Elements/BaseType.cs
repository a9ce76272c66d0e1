/*
 * Offers two choices, Massschacht and Endschacht, with matching Description display labels.
 */
using System.ComponentModel;

namespace Common.Model.Elements
{
    public enum BaseType
    {
        [Description("Massschacht")]
        MASSSCHACHT = 0,
        [Description("Endschacht")]
        ENDSCHACHT = 1,
    }
}
