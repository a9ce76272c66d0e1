/*
 * Collects the valid points parsed from text lines into an ordered list, and keeps running
 * per-axis bounds and radius extremes as each point is added. AddPoint builds an Re2Point from the
 * line, drops it if it is invalid, and otherwise folds it into the bounds with Min, Max and
 * Math.Min or Math.Max. Clear resets the list and the bounds together, and the copy constructor
 * carries both over, so the bounds keep describing the listed points.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrideBex.Common.Data.CadFiles
{
    public sealed class Profile
    {
        // Point that has the lowest X and Y and Z values over all points
        private Re2Point minPoint = new Re2Point(Double.MaxValue, Double.MaxValue, Double.MaxValue);
        // Point that has the highest X and Y and Z values over all points
        private Re2Point maxPoint = new Re2Point(Double.MinValue, Double.MinValue, Double.MinValue);
        // Radius that has the lowest value over all points
        private double minRadius = Double.MaxValue;
        /// <summary>
        /// Starts at 0 rather than Double.MinValue, so MaxRadius never reads below 0, while an
        /// empty profile reports MinRadius as Double.MaxValue.
        /// </summary>
        private double maxRadius = 0;

        private List<Re2Point> ProfilePoints = new List<Re2Point>();

        public Profile()
        {

        }

        /// <summary>
        /// Builds a new list but adds the same Re2Point instances, so changing a point through its
        /// setters shows in both profiles.
        /// </summary>
        public Profile(Profile obj)
        {
            foreach (Re2Point point in obj.ProfilePoints)
            {
                this.ProfilePoints.Add(point);

            }
            // Bounds are taken as they stand, without recomputing them from the copied points.
            this.minPoint = obj.MinPoint;
            this.maxPoint = obj.MaxPoint;
            this.minRadius = obj.MinRadius;
            this.maxRadius = obj.MaxRadius;
        }

        /// <summary>
        /// No range check is made here, so an index outside 0 to Size()-1 throws from the List
        /// indexer.
        /// </summary>
        public Re2Point GetPoint(int i)
        {
            return this.ProfilePoints[i];
        }

        /// <summary>
        /// A line that Re2Point marks invalid is dropped silently and leaves both the count and the
        /// bounds unchanged.
        /// </summary>
        public void AddPoint(string line, double convertToMM)
        {
            Re2Point point = new Re2Point(line, convertToMM);
            if (point.IsValid)
            {
                this.ProfilePoints.Add(point);
                // Bounds are taken per axis and need not equal any real point: after adding
                // (1,5,2) and (3,0,4), MinPoint is (1,0,2) and MaxPoint is (3,5,4).
                this.minPoint = Min(this.minPoint, point);
                this.maxPoint = Max(this.maxPoint, point);
                this.minRadius = Math.Min(this.minRadius, point.Radius);
                this.maxRadius = Math.Max(this.maxRadius, point.Radius);
            }
        }

        public void Clear()
        {
            this.ProfilePoints.Clear();
            // Restores the same extremes as the field initializers, so the first point added after
            // clearing sets every bound.
            this.minPoint = new Re2Point(Double.MaxValue, Double.MaxValue, Double.MaxValue);
            this.maxPoint = new Re2Point(Double.MinValue, Double.MinValue, Double.MinValue);
            this.minRadius = Double.MaxValue;
            this.maxRadius = 0;
        }

        public int Size()
        {
            return this.ProfilePoints.Count;
        }

        /// <summary>
        /// Only the order changes; the bounds do not depend on order and stay valid.
        /// </summary>
        public void Reverse()
        {
            this.ProfilePoints.Reverse();
        }

        /// <summary>
        /// Returns a fresh point whose radius is 0, so only its coordinates carry meaning; Max
        /// works the same way.
        /// </summary>
        public static Re2Point Min(Re2Point first, Re2Point second)
        {
            return new Re2Point()
            {

                X = Math.Min(first.X, second.X),
                Y = Math.Min(first.Y, second.Y),
                Z = Math.Min(first.Z, second.Z)
            };
        }

        public static Re2Point Max(Re2Point first, Re2Point second)
        {
            return new Re2Point()
            {
                X = Math.Max(first.X, second.X),
                Y = Math.Max(first.Y, second.Y),
                Z = Math.Max(first.Z, second.Z)
            };
        }

        #region PROPERTIES
        public Re2Point MinPoint
        {
            get
            {
                return this.minPoint;
            }
        }

        public Re2Point MaxPoint
        {
            get
            {
                return this.maxPoint;
            }
        }

        public double MinRadius
        {
            get
            {
                return this.minRadius;
            }
        }

        public double MaxRadius
        {
            get { return maxRadius; }
        }

        #endregion
    }
}
