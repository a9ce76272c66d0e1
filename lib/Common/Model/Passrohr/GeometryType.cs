/*
 * Lists end geometries; only SP and GLM carry a FileTypeAttribute linking them to a FileType, and
 * UNKNOWN alone has no Description label.
 */
using System.ComponentModel;
using Passrohr.Data;

namespace Common.Model.Passrohr
{
    public enum GeometryType
    {
        [Description("Spitzende SP")]
        [FileTypeAttribute(FileType.Spitze)]
        SP = 0,
        [Description("Glockenmuffe GLM")]
        [FileTypeAttribute(FileType.Glocke)]
        GLM = 1,
        [Description("Stump 90°")]
        BLUNT = 2,
        [Description("Schrägschnitt (30-89°)")]
        ASLANT = 3,
        UNKNOWN = 4,
    }
}
