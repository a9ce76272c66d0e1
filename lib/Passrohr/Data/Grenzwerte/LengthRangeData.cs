/*
 * Maps one row of the length CSV to a diameter and its minimum, maximum and default length and
 * bell gap, binding each column by header name.
 */
using BrideBex.Common.Data;
using BrideBex.Common.Data.Attributes;

namespace Passrohr.Data.Grenzwerte
{
    public class LengthRangeData
    {
        /// <summary>
        /// This is the value that PipeLengthExtension.GetLength compares against.
        /// </summary>
        [CsvHeaderAttribute("DN", false)]
        public int Diameter { get; set; }

        [CsvHeaderAttribute("Minimale Laenge", false)]
        public int MinLength { get; set; }

        [CsvHeaderAttribute("Maximale Laenge", false)]
        public int MaxLength { get; set; }

        [CsvHeaderAttribute("Default Laenge", false)]
        public int DefaultLength { get; set; }

        [CsvHeaderAttribute("GLM Spalt", false)]
        public int BellSpacing { get; set; }
    }
}
