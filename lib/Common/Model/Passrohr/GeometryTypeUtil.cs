/*
 * Finds the RE2 file for a pass pipe geometry by reading the file type attribute on the enum value
 * and looking it up by pass pipe type and diameter text. It returns null when there is no diameter
 * or no attribute.
 */
using BrideBex.Common.Data.CadFiles;
using BrideBex.Common.Extensions.Enums;
using Passrohr.Data;

namespace Common.Model.Passrohr
{
    public static class GeometryTypeUtil
    {
        public static Re2File GetRe2File(this GeometryType type, int passrohrtype, int? diameter)
        {
            if(!diameter.HasValue)
            {
                return null;
            }

            var fileTypeAttribute = type.GetAttributeOfType<FileTypeAttribute>();

            if (fileTypeAttribute == null)
            {
                return null;
            }

            // The diameter is passed as its decimal text, so 150 becomes "150".
            return PassrohrData.GetRe2File(passrohrtype, diameter.ToString(), fileTypeAttribute.FileType);
        }
    }
}
