/*
 * Queries the seal rows in ExcelData.InletsData in narrowing steps: distinct pipes, then seals for
 * a pipe, then diameters for a pipe and seal, then the row matching all three.
 */
using Common.Data.Construction_Seals;
using System.Collections.Generic;
using System.Linq;

namespace Common.Data.Extensions
{
    public static class ConstructionSealExtension
    {
        /// <summary>
        /// Each result is a deferred LINQ query over the Seals collection read at call time, so its
        /// contents are read only when the caller enumerates it.
        /// </summary>
        public static IEnumerable<string> GetUniquePipes()
        {
            return ExcelData.InletsData.Seals.Select(x => x.Pipe).Distinct();
        }

        public static IEnumerable<string> GetUniqueSeals(string pipe)
        {
            return ExcelData.InletsData.Seals.Where(x => x.Pipe == pipe).Select(x => x.Seal).Distinct();

        }

        public static IEnumerable<int> GetUniqueDiameters(string pipe, string seal)
        {
            var data = ExcelData.InletsData.Seals.Where(x => x.Pipe == pipe).Where(x => x.Seal == seal);

            return data.Select(x => x.Diameter).Distinct();
        }

        /// <summary>
        /// Extension on the pipe string; returns the first row matching pipe, seal and diameter, or
        /// the default value when none does.
        /// </summary>
        public static SealData GetInletData(this string pipe, string seal, int diameter)
        {
            var data = ExcelData.InletsData.Seals.Where(x => x.Pipe == pipe)
                                         .Where(x => x.Seal == seal)
                                         .Where(x => x.Diameter == diameter);

            return data.FirstOrDefault();
        }
    }
}
