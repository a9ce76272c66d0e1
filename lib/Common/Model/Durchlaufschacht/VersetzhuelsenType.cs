/*
 * Lists two choices, each with a German display text through Description.
 */
using System.ComponentModel;

namespace Common.Model.Durchlaufschacht
{
    public enum VersetzhuelsenType
    {
        [Description("Keine")]
        NONE = 0,
        [Description("Standard")]
        DEFAULT = 1,
    }
}
