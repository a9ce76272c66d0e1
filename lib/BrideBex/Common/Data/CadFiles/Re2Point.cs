/*
 * Represents one point with X, Y, Z and a radius, built either from numbers or by parsing one
 * comma-separated line scaled by a factor. Parsing does not throw: it marks the point invalid when
 * the line has fewer than five fields or when an exception occurs, and Profile.AddPoint uses
 * IsValid to drop such lines. A line with exactly eight fields also yields an EdgeBox whose four
 * corners share one pair of X values and mirror one Y value about zero.
 */
using System;
using System.IO;
using System.Linq;

namespace BrideBex.Common.Data.CadFiles
{
    /// <summary>
    /// Repräsentiert einen einzelnen Punkt
    /// </summary>
    public sealed class Re2Point
    {
        private double x;
        private double y;
        private double z;
        private double radius;
        public EdgeBox Edges;
        /// <summary>
        /// Becomes true only once the string constructor has built Edges; otherwise Edges stays
        /// null.
        /// </summary>
        public bool IsEdges = false;

        // Eine Zeile in der File kann keinen lesbaren Punkt erzeugen
        private bool isValid = true;

        /// <summary>
        /// The numeric path never fails, so it always gives a valid point with no edges.
        /// </summary>
        public Re2Point(double X = 0.0, double Y = 0.0, double Z = 0.0, double Radius = 0.0)
        {
            this.x = X;
            this.y = Y;
            this.z = Z;
            this.radius = Radius;
            this.isValid = true;
            this.IsEdges = false;
        }
        /// <summary>
        ///  parset die übergebene Zeile und versucht ein Point zu erzuegen
        /// </summary>
        /// <param name="line">Punktinformation aus Datei</param>
        public Re2Point(string line, double convertToMM = 1.0)
        {
            // A null line makes Split throw, which lands in the catch below and marks the point
            // invalid.
            try
            {
                // Ein Punkt hat 5 oder 8 Parameter
                // [0],X,Y,Z,Radius,[optional Edge Left X,Edge Right X,Edge Y]
                string[] splitted = line.Split(',');

                // Es müssen 5 oder mehr Parameter sein, ansonsten
                if (splitted.Length < 5)
                {
                    // The early return leaves every coordinate and the radius at 0.
                    isValid = false;
                    return;
                }
                double resX;
                // Field 0 is never read. The invariant culture makes a dot the decimal mark
                // whatever the machine's locale. If a field fails to parse, that value stays 0 and
                // the point is still valid. Example: "7,1.5,2,3,4" with convertToMM 10 gives X 15,
                // Y 20, Z 30 and radius 40.
                if (Double.TryParse(splitted[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out resX))
                {
                    this.x = resX * convertToMM;
                }
                double resY;
                if (Double.TryParse(splitted[2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out resY))
                {
                    this.y = resY * convertToMM;
                }
                double resZ;
                if (Double.TryParse(splitted[3], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out resZ))
                {
                    this.z = resZ * convertToMM;
                }
                double resRadius;
                // The stored radius is the scaled value, and that scaled value is what the Radius
                // getter compares with 1000.0.
                if (Double.TryParse(splitted[4], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out resRadius))
                {
                    this.radius = resRadius * convertToMM;
                }
                // Only exactly eight fields build edges; six, seven or nine and more fields keep
                // just the point values and leave IsEdges false.
                if (splitted.Length == 8)
                {
                    this.Edges = new EdgeBox();
                    double edgeleftTopX;
                    // If parsing fails, TryParse sets the out value to 0, so that coordinate
                    // becomes 0 rather than being left undefined.
                    if (Double.TryParse(splitted[5], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out edgeleftTopX))
                    {
                        edgeleftTopX = edgeleftTopX * convertToMM;
                    }

                    double EdgerightTopX;
                    if (Double.TryParse(splitted[6], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out EdgerightTopX))
                    {
                        EdgerightTopX = EdgerightTopX * convertToMM;
                    }

                    double EdgeYabs;// y coordinate are the same Y values but sign is different
                    if (Double.TryParse(splitted[7], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out EdgeYabs))
                    {
                        EdgeYabs = EdgeYabs * convertToMM;
                    }

                    // With fields 5 to 7 equal to "1,2,3" and a factor of 1, the corners are
                    // LeftTop (1,3), RightTop (2,3), RightBottom (2,-3) and LeftBottom (1,-3).
                    this.Edges.LeftTop = Tuple.Create(edgeleftTopX, EdgeYabs);
                    this.Edges.RightTop = Tuple.Create(EdgerightTopX, EdgeYabs);
                    this.Edges.RightBottom = Tuple.Create(EdgerightTopX, -1 * EdgeYabs);
                    this.Edges.LeftBottom = Tuple.Create(edgeleftTopX, -1 * EdgeYabs);
                    this.IsEdges = true;
                }
            }
            catch (Exception ex)
            {
                // Fields parsed before the exception keep their values, but IsValid is false, so
                // Profile ignores the point.
                isValid = false;
                Console.WriteLine(ex.StackTrace);
            }
        }

        #region PROPERTIES

        /// <summary>
        ///  X Value
        /// </summary>
        public double X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        /// <summary>
        ///  Y Value
        /// </summary>
        public double Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        /// <summary>
        ///  Z Value
        /// </summary>
        public double Z
        {
            get
            {
                return this.z;
            }
            set
            {
                this.z = value;
            }
        }

        /// <summary>
        ///  Radius
        /// </summary>
        public double Radius
        {
            get
            {
                // A stored radius of exactly 1000.0 reads as 0. For example, a raw 100 scaled by
                // 10 is stored as 1000 and reported as 0, and Profile's radius extremes see that
                // 0.
                if (this.radius != 1000.0)
                    return this.radius;
                else
                    return 0;
            }
            // The value is stored as given, so setting 1000.0 also reads back as 0.
            set
            {
                this.radius = value;
            }
        }

        /// <summary>
        ///  isValid flag if the point is valid or not
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.isValid;
            }
            set
            {
                this.isValid = value;
            }
        }
        #endregion
    }
}
