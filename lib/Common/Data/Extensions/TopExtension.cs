/*
 * Finds the cover ring types allowed for a top type in the allowed cover ring table and wraps each
 * one as a CoverRing.
 */
using System.Collections.Generic;
using System.Linq;

using Common.Data.Top;

namespace Common.Data.Extensions
{
    public sealed class TopExtension
    {
        private const string HEIGHT_REGEX = @"DN([0-9]*)-H([0-9]*)";

        public static IEnumerable<CoverRing> GetCoverRingHeights(string topType, int diameter)
        {
            if (string.IsNullOrEmpty(topType))
            {
                return Enumerable.Empty<CoverRing>();
            }

            IEnumerable<string> types = GetCoverRingTypes(topType);
            return types.Select(type => new CoverRing(type));
        }

        public static IEnumerable<string> GetCoverRingTypes(string topType)
        {
            if (string.IsNullOrEmpty(topType))
            {
                return Enumerable.Empty<string>();
            }

            CoverRingData? coverRingsAllowed;
            // Any top type containing RIKO uses the first row whose type contains RIKO, so all
            // such variants share one row. Other top types need an exact match.
            if (topType.Contains("RIKO"))
            {
                coverRingsAllowed = ExcelData.TopDirectoryData.CoverRings.AllowedCoverRings.Data.Where(x => x.Type.Contains("RIKO")).FirstOrDefault();
            }
            else
            {
                coverRingsAllowed = ExcelData.TopDirectoryData.CoverRings.AllowedCoverRings.Data.Where(x => x.Type == topType).FirstOrDefault();
            }

            if (coverRingsAllowed == null)
            {
                return Enumerable.Empty<string>();
            }
            // Returns the column names flagged true, sorted by name.
            return coverRingsAllowed.AllowedCoverRingsTypes.Where(x => x.Value).Select(x => x.Key).OrderBy(x => x);
        }
    }
}
