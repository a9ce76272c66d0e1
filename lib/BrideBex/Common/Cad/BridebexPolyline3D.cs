/*
 * Treats a list of 3D points as an ordered polyline. Points are appended with the + operator, and
 * the end points or an indexed point can be read back.
 */
using System.Collections.Generic;
using System.Linq;

namespace BrideBex.Common.Cad
{
    public struct BridebexPolyline3D
    {
        public List<BridebexPoint3D> Points { get; set; }

        public BridebexPolyline3D(List<BridebexPoint3D> points)
        {
            this.Points = points;
        }

        public static BridebexPolyline3D operator +(BridebexPolyline3D line, BridebexPoint3D point)
        {
            // The struct copy shares the same List, so this append also changes the operand's
            // Points. A null Points list throws here.
            line.Points.Add(point);
            return line;
        }

        public BridebexPoint3D GetStartPoint()
        {
            // An empty list yields default(BridebexPoint3D), which is (0, 0, 0) and looks the same
            // as a real point at the origin.
            return Points.FirstOrDefault();
        }

        public BridebexPoint3D GetEndPoint()
        {
            return Points.LastOrDefault();
        }

        public BridebexPoint3D GetPoint(int idx)
        {
            // An index that is out of range also returns (0, 0, 0) rather than throwing.
            return Points.ElementAtOrDefault(idx);
        }

        public int Count()
        {
            return Points.Count;
        }
    }
}
