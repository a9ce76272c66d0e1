/*
 * Finds the length limits loaded for a diameter; the result is null when no limits are loaded or
 * none match the diameter.
 */
using Passrohr.Data.Grenzwerte;
using System.Linq;

namespace Passrohr.Data.Extensions
{
    public static class PipeLengthExtension
    {
        public static LengthRangeData GetLength(int diameter)
        {
            return PassrohrData.GrenzwertData.LengthRanges?.FirstOrDefault(x => x.Diameter == diameter);
        }
    }
}
