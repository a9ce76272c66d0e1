/*
 * Describes one CSV row: a type, two NW values and an angle bound to named headers, a nested
 * FloorSpecification for the base, a list of Bundle entries, and a validity flag that is not read
 * from the file.
 */
using System.Collections.Generic;
using System.Linq;
using BrideBex.Common.Data;
using BrideBex.Common.Data.Attributes;

namespace Albelio.Data.Data
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 is not a named type.
    /// </summary>
    public enum AlbelioType
    {
        Typ1 = 1,
        Typ2,
        Typ3,
        Typ4,
        Typ5,
        Typ6,
        Typ7,
        Typ8,
        Typ9,
        Typ10,
        Typ11,
        Typ12,
    }

    public class AlbelioSpecification
    {
        /// <summary>
        /// Typ
        /// </summary>
        [CsvHeader("Typ")]
        public AlbelioType Type { get; set; }

        /// <summary>
        /// NW1
        /// </summary>
        [CsvHeader("NW1")]
        public int Nw1 { get; set; }

        /// <summary>
        /// NW2
        /// </summary>
        [CsvHeader("NW2")]
        public int Nw2 { get; set; }

        /// <summary>
        /// Angle
        /// </summary>
        [CsvHeader("? (abs.) 1")]
        public int Angle { get; set; }

        [CsvHeaderSubType]
        public FloorSpecification Base { get; set; } = new FloorSpecification();

        [CsvHeaderList(typeof(Bundle))]
        public List<Bundle> Bundles { get; set; } = new List<Bundle>();

        public bool IsValid { get; set; } = true;

        /// <summary>
        /// Returns null when index is at or past the end.
        /// </summary>
        public Bundle GetBundle(int index) => Bundles.Skip(index).FirstOrDefault();
    }
}
