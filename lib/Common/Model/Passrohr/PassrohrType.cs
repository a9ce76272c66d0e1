/*
 * Lists the pipe material types, each tagged with a description, a FileType value and a path
 * string.
 */
using Common.ManholeUtil;
using Passrohr.Data;
using System.ComponentModel;

namespace Common.Model.Passrohr
{
    public enum PassrohrType
    {
        [Description("PP"), FileTypeAttribute(FileType.BL_R), Path("PP Rohre")]
        PP, 
        [Description("CENTUB"), FileTypeAttribute(FileType.Dichtung), Path("CENTUB Rohre")]
        CENTUB,
    }
}
