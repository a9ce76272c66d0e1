/*
 * Computes a manhole's remaining height and offers type checks on ManholeModel. Both
 * CalcRestHeight overloads start from the target height minus the first base connection's
 * altitude, each multiplied by 1000. They then add signed component dimensions, which are used as
 * stored. The parameterless overload also writes the summed construction height to TotalHeight as
 * a side effect. The type checks compare ManholeType with Equals.
 */
using Common.Model.Elements.Construction;
using Common.ManholeUtil;
using BrideBex.Common.Extensions.Enums;
using System;
using System.Linq;
using BrideBex.Common.Extensions.Types;
using Common.Model.Elements;

namespace Common.Model.Extensions
{
    public static class ManholeExtension
    {
        /// <summary>
        /// Adds only the base contribution, and only when Base.Type is set; cover, top and rings
        /// are not included here. Example: targetHeight 2.5 and an altitude of 1.2 give 2500 - 1200
        /// = 1300, and the base terms are then added to that.
        /// </summary>
        public static double CalcRestHeight(this ManholeModel manholeModel, double targetHeight)
        {
            double restHeight = 0;

            var hgt = targetHeight * 1000;

            // Only the first connection's altitude is used. With no connections, the scaled target
            // height is taken as is.
            if (manholeModel.Base.Connections.Count() > 0)
            {
                hgt -= manholeModel.Base.Connections[0].Altitude * 1000;
            }

            if (!string.IsNullOrEmpty(manholeModel.Base.Type))
            {
                restHeight -= manholeModel.Base.Height;
                restHeight += manholeModel.Base.Bottom;
                restHeight += manholeModel.Base.BaseThicknessRaise;

                restHeight += manholeModel.Base.SleeveHeightTop;
                // The load-balancing term is subtracted once for the base. The parameterless
                // overload subtracts it again for every ring.
                restHeight -= manholeModel.Construction.LoadBalancing.ToDouble() * manholeModel.ConstructionOffset;
            }

            hgt += restHeight;
            return hgt;
        }

        /// <summary>
        /// Starts the same way as the other overload. TotalHeight collects negative contributions
        /// from cover, base, top and every ring, and it is reset to 0 first so a repeated call does
        /// not build on an old value. Example: hgt 1300 with TotalHeight -1100 returns 200 and
        /// leaves TotalHeight at 1100.
        /// </summary>
        public static double CalcRestHeight(this ManholeModel manholeModel)
        {
            //Hoehe zum Messnullpunkt
            manholeModel.TotalHeight = 0;
            var hgt = manholeModel.TargetHeight * 1000;
            
            if (manholeModel.Base.Connections.Count > 0)
            {
                hgt -= manholeModel.Base.Connections[0].Altitude * 1000;
            }

            // Cover height is multiplied by 1000 like the target height, unlike the part heights
            // that follow.
            manholeModel.TotalHeight -= manholeModel.CoverHeight * 1000;

            if (!string.IsNullOrEmpty(manholeModel.Base.Type))
            {
                manholeModel.TotalHeight -= manholeModel.Base.Height;
                manholeModel.TotalHeight += manholeModel.Base.Bottom;
                manholeModel.TotalHeight += manholeModel.Base.BaseThicknessRaise;
                
                manholeModel.TotalHeight += manholeModel.Base.SleeveHeightTop;
                manholeModel.TotalHeight -= manholeModel.Construction.LoadBalancing.ToDouble() * manholeModel.ConstructionOffset;
            }

            if (!string.IsNullOrEmpty(manholeModel.Top.Type))
            {
                manholeModel.TotalHeight -= manholeModel.Top.Height;
                manholeModel.TotalHeight -= manholeModel.Top.SleeveHeightBottom;
            }

            // Rings are subtracted whatever Base.Type and Top.Type hold, and each ring also
            // subtracts one load-balancing term.
            for (int i = 0; i < manholeModel.Construction.Rings.Count; i++)
            {
                var ring = manholeModel.Construction.Rings.ElementAt(i);
                manholeModel.TotalHeight -= ring.Height;
                manholeModel.TotalHeight -= manholeModel.Construction.LoadBalancing.ToDouble() * manholeModel.ConstructionOffset;
            }

            hgt += manholeModel.TotalHeight;
            // The signed sum feeds the result on the line above, and the stored value is made
            // positive only afterwards. Swapping these two lines would change the returned height.
            manholeModel.TotalHeight = Math.Abs(manholeModel.TotalHeight);
            return hgt;
        }
        /// <summary>
        /// Compares the enum value with Equals. The helpers below are shorthands, each testing one
        /// ManholeType member.
        /// </summary>
        public static bool IsType(this ManholeModel manhole, ManholeType manholeType)
        {
            return manhole.ManholeType.Equals(manholeType);
        }

        public static bool IsCENTUB(this ManholeModel manhole)
        {
            return manhole.IsType(ManholeType.CENTUB);
        }

        public static bool IsALBELIO(this ManholeModel manhole)
        {
            return manhole.IsType(ManholeType.ALBELIO);
        }

        public static bool IsCREMA(this ManholeModel manhole)
        {
            return manhole.IsType(ManholeType.CREMA);
        }

        public static bool IsDurchlaufschacht(this ManholeModel manhole)
        {
            return manhole.IsType(ManholeType.CENTUB_DURCHLAUFSCHACHT);
        }

    }
}
