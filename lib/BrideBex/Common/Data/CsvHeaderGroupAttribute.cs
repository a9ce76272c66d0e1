using System;
using System.Collections.Generic;

namespace BrideBex.Common.Data
{
    /// <summary>
    /// Specifies the group of CSV file headers that should be visible as <see cref="IDictionary{TKey, TValue}"/> grouped by header values.
    /// </summary>
    public sealed class CsvHeaderGroupAttribute : Attribute
    {
        /// <summary>
        /// This array contains all incompatible values or another columns that group of headers has not to specify.
        /// </summary>
        public string[] Excluded { get; set; }

        /// <summary>
        /// The dictionary of the header group values.
        /// </summary>
        public Dictionary<int, string> Indexes { get; set; }

        /// <summary>
        /// Constructs <see cref="CsvHeaderGroupAttribute"/>.
        /// </summary>
        /// <param name="excluded">Exluded all values in this array.</param>
        public CsvHeaderGroupAttribute(string[] excluded = null)
        {
            // A null Excluded list means no header is left out of the group.
            Excluded = excluded;
        }
    }
}
