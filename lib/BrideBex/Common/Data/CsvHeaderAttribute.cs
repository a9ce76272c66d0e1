using System;
using System.Reflection;

namespace BrideBex.Common.Data
{
    /// <summary>
    /// Specifies the single value of CSV file specified by <see cref="Header"/> that should be visible as property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class CsvHeaderAttribute : Attribute
    {
        /// <summary>
        /// The header that is specified in the first row of CSV file.
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Whether the column value may be empty.
        /// </summary>
        public bool Nullable { get; set; }


        /// <summary>
        /// A column index in CSV file.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Nothing shown here reads or sets this property.
        /// </summary>
        public PropertyInfo PropertyInfo { get; set; }

        /// <summary>
        /// Constructs <see cref="CsvHeaderAttribute"/>.
        /// </summary>
        /// <param name="header"><see cref="Header"/> Column name.</param>
        public CsvHeaderAttribute(string header, bool nullable = false)
        {
            Header = header;
            Nullable = nullable;
        }
    }
}
