using System;
using Common.Data.Extensions;

namespace Common.Model.Elements
{
    public partial class BaseModel
    {
        /// <summary>
        /// The highest banquet raise the base allows, in mm. The berm starts at BermHeight plus the
        /// raise above the inner floor and rises with BermGradient (percent) over half the
        /// diameter to the wall; there it has to stay the table distance GetBanquetBisOK below
        /// the top of the base body, which is Height less Bottom, BaseThicknessRaise and the top
        /// sleeve. Example: 800 - 200 - 0 - 60 - 50 - 200 - 1000 / 2 * 10 / 100 = 240.
        /// Never below 0, and 0 while the main inlet or the main outlet is missing; the JSON save
        /// reads it, so it does not throw.
        /// </summary>
        public double MaxBanquetRaise
        {
            get
            {
                if (GetMainInlet() == null || GetMainOutlet() == null)
                    return 0;

                double innerHeight = Height - Bottom - BaseThicknessRaise - SleeveHeightTop;
                double bermRise = Diameter / 2d * BermGradient / 100d;
                return Math.Max(0, innerHeight - GrenzwertExtension.GetBanquetBisOK(Type) - BermHeight - bermRise);
            }
        }
    }
}
