/*
 * Holds an anchor's CAD file, its type and its placements. Each AnchorLocation stores part and
 * cutout coordinates along with a tilt angle and a Z rotation in radians. HasCutout depends only
 * on the anchor type.
 */
using System.Collections.Generic;
using BrideBex.Common.Data.CadFiles;
using BrideBex.Common.Extensions.Attributes;
using BrideBex.Common.Extensions.Enums;
using Common.ManholeUtil;

namespace Common.Model.Elements.Anker
{
    public class Anchor
    {
        public Re2File File;
        public AnchorType AnchorType;
        public bool HasCutout() => AnchorUtil.HatKugel(AnchorType);

        public List<AnchorLocation> Locations = new List<AnchorLocation>();
    }

    public class AnchorLocation
    {
        public double xCutout { get; set; }
        public double yCutout { get; set; }
        public double zCutout { get; set; }
        public double xPart { get; set; }
        public double yPart { get; set; }
        public double zPart { get; set; }
        public double tiltAngle_rad { get; set; }
        public double angleZ_rad { get; set; }
    }
}
