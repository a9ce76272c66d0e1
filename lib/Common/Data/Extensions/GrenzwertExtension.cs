/*
 * Static lookups over the limit tables in ExcelData.Grenzwerte, plus the pipe sizes in
 * ExcelData.Muffen. Each lookup takes the first row whose type or diameter column equals the given
 * base type, then reads a per-diameter value from that row. A missing row or key gives 0 or an
 * empty sequence, while diameter strings passed to int.Parse throw when they are not numeric.
 */
using System.Collections.Generic;
using System.Linq;

using Common.Data.Grenzwerte;

namespace Common.Data.Extensions
{
    public static class GrenzwertExtension
    {
        /// <summary>
        /// Returns the diameters listed for the base type that are also DNs of the pipe type, in
        /// ascending order. isInlet chooses between the inlet and outlet tables.
        /// </summary>
        public static IEnumerable<int>? GetDiameters(string baseType, string pipeType, bool isInlet)
        {
            IEnumerable<Anschlussnennweiten>? diameterData;
            if (isInlet)
            {
                diameterData = ExcelData.Grenzwerte.InletsNw.Data;
            }
            else
            {
                diameterData = ExcelData.Grenzwerte.OutletsNw.Data;
            }

            if (diameterData == null)
            {
                return Enumerable.Empty<int>();
            }
            Anschlussnennweiten? diameter = diameterData.Where(
x => x.Diameter == baseType).FirstOrDefault();
            if (diameter == null)
            {
                return Enumerable.Empty<int>();
            }

            if (ExcelData.Muffen.ContainsPipe(pipeType) == false)
            {
                return Enumerable.Empty<int>();
            }
            IEnumerable<int>? diameters = ExcelData.Muffen.GetDns(pipeType);

            // Keeps the entries whose wall type is 0 or Extended and whose key is a DN of the pipe
            // type. For example, entries 150 to 0, 200 to Extended and 300 to another type, with
            // pipe DNs 150 and 300, give just 150.
            IEnumerable<KeyValuePair<int, BaseConnectionWallType>>? baseDicts = diameter.Diameters.Where(x => (int)x.Value == 0 || x.Value == BaseConnectionWallType.Extended).Where(x => diameters.Any(y => y == x.Key));
            if (baseDicts == null || baseDicts.Count() == 0)
            {
                return Enumerable.Empty<int>();
            }
            return baseDicts.Select(x => x.Key).OrderBy(s => s).ToList();
        }

        public static double GetAltitudeLimit(string baseType, string diameter)
        {
            if (ExcelData.Grenzwerte.AltitudeLimites == null)
            {
                return 0;
            }

            // A diameter that does not parse becomes 0 and, unless 0 is a key, falls through to
            // the fallback below.
            _ = int.TryParse(diameter, out var diameterNumber);
            AltitudeData? altitudeData = ExcelData.Grenzwerte.AltitudeLimites.Data.Where(x => x.Type == baseType).FirstOrDefault();
            if (altitudeData == null)
            {
                return 0;
            }

            if (!altitudeData.Altitudes.ContainsKey(diameterNumber))
            {
                // An unknown diameter gets the value of the first entry the dictionary enumerates.
                // The values were already divided by 1000 in GrenzwertDirectory.
                return altitudeData.Altitudes.First().Value;
            }

            return altitudeData.Altitudes[diameterNumber];
        }

        public static int GetBanquetBisOK(string baseType)
        {
            BanquetRaiseData? banquetRaise = ExcelData.Grenzwerte.BanquetRaise.Data.Where(x => x.Type == baseType).FirstOrDefault();
            if (banquetRaise == null)
            {
                return 0;
            }

            // The cast drops any fractional part of the distance.
            return (int)banquetRaise.MinDistanceOK;
        }

        public static double GetGradientLimit(string baseType, string diameter, bool isInlet)
        {
            GradientLimitsData? gradientData = null;
            if (isInlet)
            {
                gradientData = ExcelData.Grenzwerte.InletsGradientLimits.Data.Where(x => x.Type == baseType).FirstOrDefault();
            }
            else
            {
                gradientData = ExcelData.Grenzwerte.GradientLimits.Data.Where(x => x.Type == baseType).FirstOrDefault();
            }

            // An empty diameter returns 0 here, before it reaches int.Parse, which would throw on
            // it.
            if (gradientData == null || string.IsNullOrEmpty(diameter))
            {
                return 0;
            }
            var dn = int.Parse(diameter);
            if (!gradientData.Altitudes.ContainsKey(dn))
            {
                return 0;
            }

            return gradientData.Altitudes[dn];
        }

        public static double GetAngleBetween(int diameter, int wallThickness, string d1, string d2)
        {
            // Angle tables are keyed by diameter and wall thickness, so 1000 and 120 give
            // "1000-120". d1 picks the row by type and d2 picks the column.
            var key = $"{diameter}-{wallThickness}";
            if (!ExcelData.Grenzwerte.AngleLimits.Limits.ContainsKey(key))
            {
                return 0;
            }

            BrideBex.Common.Data.CsvData<AngleLimitData> csvData = ExcelData.Grenzwerte.AngleLimits.Limits[key];

            AngleLimitData? data = csvData.Data.Where(x => x.Type == d1).FirstOrDefault();
            if (data == null)
            {
                return 0;
            }

            var d = int.Parse(d2);
            if (!data.Angles.ContainsKey(d))
            {
                return 0;
            }

            return data.Angles[d];
        }

        /// <summary>
        /// Extension on the base type string. It returns the keys marked Possible in the
        /// dictionary's own order, without sorting, and an empty sequence when Stahlkernhohe.CSV
        /// was absent.
        /// </summary>
        public static IEnumerable<int>? GetStahlkernhoheDict(this string baseType)
        {
            IEnumerable<StahlkernhoheData>? data = ExcelData.Grenzwerte.Stahlkernhohe;

            StahlkernhoheData? shData = data.Where(x => x.Diameter == baseType).FirstOrDefault();
            if (shData == null)
            {
                return Enumerable.Empty<int>();
            }

            IEnumerable<KeyValuePair<int, StahlkernhoheType>>? baseDicts = shData.StahlkernhoheDict.Where(x => x.Value == StahlkernhoheType.Possible);
            if (baseDicts == null || baseDicts.Count() == 0)
            {
                return Enumerable.Empty<int>();
            }
            return baseDicts.Select(x => x.Key).ToList();
        }
    }
}
