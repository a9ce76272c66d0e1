/*
 * Value types carrying dimension geometry for a pass pipe: each line pairs a 3D polyline of
 * dimension points with a direction vector, and the data holds the start and end profile minimum
 * points plus a list of such lines. Copying a DimensionData copies the list reference, so the
 * copies share and change the same list.
 */
using System.Collections.Generic;
using BrideBex.Common.Cad;

namespace Common.Model.Passrohr
{
    public struct PassRohrDimensionLine
    {
        public BridebexPolyline3D DimensionPoints;
        public BridebexPoint3D DirectionVector;
        /// <summary>
        /// Both parameters are optional, so the constructor can be called with no arguments and
        /// gives default field values.
        /// </summary>
        public PassRohrDimensionLine(BridebexPolyline3D dimensionPoints = default (BridebexPolyline3D), BridebexPoint3D directionVector = default(BridebexPoint3D)) {
            this.DimensionPoints = dimensionPoints;
            this.DirectionVector = directionVector;
        }
    }
    public struct DimensionData
    {
        public BridebexPoint3D StartProfileMinPoint;
        public BridebexPoint3D EndProfileMinPoint;
        public List<PassRohrDimensionLine> DimensionLines;
        public DimensionData(BridebexPoint3D startProfileMinPoint, BridebexPoint3D endProfileMinPoint, List<PassRohrDimensionLine> list) {
            this.StartProfileMinPoint = startProfileMinPoint;
            this.EndProfileMinPoint = endProfileMinPoint;
            this.DimensionLines = list;
        }
    }
}
