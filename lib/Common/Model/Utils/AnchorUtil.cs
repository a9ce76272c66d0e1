/*
 * Finds the anchor for an element: it reads the component type attribute on the element's runtime
 * class, chooses an anchor type from that type plus the element's diameter and height, and loads
 * the anchor's RE2 file named by the file attribute on that type.
 */
using Common.Model.Elements;
using Common.Model.Elements.Anker;
using Common.ManholeUtil;
using Common.Model.Interfaces;
using BrideBex.Common.Extensions.Enums;
using BrideBex.Common.Data.CadFiles;

namespace Common.Model.Utils
{
    public static class AnchorUtil
    {
        public static Anchor GetAnchorFile(this ElementModel element)
        {
            // The element's concrete class must carry BauteilTypeAttribute; otherwise reading Type
            // throws.
            var bauteilTypeAttr = element.GetType().GetAttribute<BauteilTypeAttribute>();
            var bauteilType = bauteilTypeAttr.Type;
            // Fully qualified because this class is also named AnchorUtil.
            var anchorType = Common.ManholeUtil.AnchorUtil.GetAnchorType(bauteilType, element.Diameter, element.Height);
            var file = anchorType.GetAttributeOfType<FileAttribute>();
            var re2File = Common.Data.ExcelData.Instance.AnchorDirectoryInstance.GetAnchorRe2File(file.File);
            return new Anchor()
            {
                AnchorType = anchorType,
                File = re2File
            };
        }
    }
}
