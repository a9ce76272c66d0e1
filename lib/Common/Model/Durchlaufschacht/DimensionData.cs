/*
 * Groups reference points, outline polylines and one height value into a single value, split into
 * plain and Production-prefixed sets. The struct has public fields and no constructor, so a new
 * instance starts with every field at its default and callers fill in what they need.
 */
using BrideBex.Common.Cad;

namespace Common.Model.Durchlaufschacht
{
    /// <summary>
    /// Being a struct, it is copied on assignment and when passed by value, so setting a field on a
    /// copy leaves the original unchanged.
    /// </summary>
    public struct DimensionData
    {
        public BridebexPoint3D Zero;
        public BridebexPoint3D ProductionZero;
        public BridebexPoint3D ProductionEinlaufZero;
        public BridebexPoint3D MiddlePoint;
        public BridebexPoint3D ProductionMiddlePoint;
        public BridebexPolyline3D LeftInnerOutline;
        public BridebexPolyline3D LeftOuterOutline;
        public BridebexPolyline3D MiddleOutline;
        public BridebexPolyline3D RightInnerOutline;
        public BridebexPolyline3D RightOuterOutline;
        public BridebexPolyline3D RingDiameter;
        public BridebexPolyline3D RingInnerDiameter;
        public BridebexPolyline3D RingOuterLeft;
        public BridebexPolyline3D RingOuterRight;
        public BridebexPolyline3D RingInnerLeft;
        public BridebexPolyline3D RingInnerRight;
        public BridebexPolyline3D HelpRingCutPolyline;
        public BridebexPolyline3D ProductionBottomOutline;
        public BridebexPolyline3D ProductionLengthOutline;
        public BridebexPolyline3D ProductionMiddleOutline;
        public BridebexPolyline3D ProductionRingCutTopOutline;
        public BridebexPolyline3D ProductionRingCutBottomOutline;
        public BridebexPolyline3D ProductionOutletOutline;
        /// <summary>
        /// The only plain number here; it stays 0 in any instance where it is never set.
        /// </summary>
        public double RingMaxZ;
    }
}
