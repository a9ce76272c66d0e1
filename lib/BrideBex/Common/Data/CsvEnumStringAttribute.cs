using System;
using System.Linq;

namespace BrideBex.Common.Data
{
    /// <summary>
    /// When Enum variable is loaded from CSV file, string value of this Enum is only allowed.
    /// </summary>
    public sealed class CsvEnumStringAttribute : Attribute
    {

        /// <summary>
        /// Value of this Enum.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Constructs <see cref="CsvEnumStringAttribute"/>.
        /// </summary>
        /// <param name="enumValue">The value of Enum.</param>
        public CsvEnumStringAttribute(string enumValue)
        {
            // This text is compared exactly, with case, against the cell when an enum property is
            // loaded.
            Value = enumValue;
        }
    }
}
