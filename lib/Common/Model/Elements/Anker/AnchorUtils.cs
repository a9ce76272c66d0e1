using System;
using System.Collections.Generic;
using BrideBex.Common.Data.CadFiles;
using BrideBex.Common.Extensions.Enums;
using Common.Data.Extensions;
using Common.ManholeUtil;

namespace Common.Model.Elements.Anker
{
    public static class AnchorUtils
    {
        /// <summary>
        /// Cache of anchor CAD files keyed by string; it is static, so it is shared across all
        /// instances and threads.
        /// </summary>
        static Dictionary<string, Re2File> readAnchors = new Dictionary<string, Re2File>();

        /// <summary>
        /// Places anchor number <paramref name="index"/> of the element. The row of the element's
        /// type code in the anchor position table of the part (AnkerPosition&lt;File&gt;.csv, File
        /// of the BauteilType; USE_CLASS_ATTRIBUTE takes the element's own BauteilType) gives the
        /// radius and height z in mm, the angle of the first anchor (winkel) and the angle
        /// between two anchors (teilung) about the axis, and the tilt (neigung), all in degrees.
        /// The height is raised by <paramref name="zTransform"/>; the cutout sits on the anchor.
        /// </summary>
        public static AnchorLocation GetAnchorLocation(ElementModel element, double zTransform, int index, BauteilType type)
        {
            if (type == BauteilType.USE_CLASS_ATTRIBUTE)
            {
                type = element.GetType().GetAttribute<BauteilTypeAttribute>().Type;
            }
            string part = type.GetAttributeOfType<FileAttribute>().File;
            double Position(string column) => AnchorPositionExtension.GetAnchorPosition(part, element.Type, column);

            double radius = Position("radius");
            double angle = (Position("winkel") + index * Position("teilung")) * Math.PI / 180;
            double x = radius * Math.Cos(angle);
            double y = radius * Math.Sin(angle);
            double z = Position("z") + zTransform;
            return new AnchorLocation
            {
                xPart = x, yPart = y, zPart = z,
                xCutout = x, yCutout = y, zCutout = z,
                tiltAngle_rad = Position("neigung") * Math.PI / 180,
                angleZ_rad = angle,
            };
        }
    }
}
