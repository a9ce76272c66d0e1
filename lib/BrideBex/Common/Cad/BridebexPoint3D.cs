/*
 * Holds a mutable 3D point of doubles, with equality that compares X, Y and Z, and with addition
 * and subtraction done coordinate by coordinate.
 */
namespace BrideBex.Common.Cad
{
    public struct BridebexPoint3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }


        /// <summary>
        /// Omitted arguments default to zero, so new BridebexPoint3D(5) is (5, 0, 0).
        /// </summary>
        public BridebexPoint3D(double x = 0, double y = 0, double z = 0)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public override bool Equals(object obj)
        {
            // Only a boxed BridebexPoint3D can match. The check uses double.Equals rather than ==,
            // so a NaN coordinate matches another NaN.
            if (!(obj is BridebexPoint3D)) return false;
            return (
                this.X.Equals(((BridebexPoint3D)obj).X) 
                && this.Y.Equals(((BridebexPoint3D)obj).Y) 
                && this.Z.Equals(((BridebexPoint3D)obj).Z)
            );
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static BridebexPoint3D operator +(BridebexPoint3D left, BridebexPoint3D right)
        {
            // Adds each coordinate separately: (1, 2, 3) + (4, 5, 6) gives (5, 7, 9).
            return new BridebexPoint3D(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        public static BridebexPoint3D operator -(BridebexPoint3D left, BridebexPoint3D right)
        {
            // Subtracts each coordinate separately, giving the offset from right to left: (4, 5,
            // 6) - (1, 2, 3) gives (3, 3, 3).
            return new BridebexPoint3D(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }
    }
}
