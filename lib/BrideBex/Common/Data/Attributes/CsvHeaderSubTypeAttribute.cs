using System;
using System.Collections.Generic;
using System.Reflection;

namespace BrideBex.Common.Data.Attributes
{
    /// <summary>
    /// Links an entity type to the property that holds its list, with the header mappings of that
    /// type.
    /// </summary>
    public class CsvHeaderSubTypeAttribute : Attribute
    {
        /// <summary>
        /// Type of the entity
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// Reference to List of Entity
        /// </summary>
        public PropertyInfo Property { get; set; }

        /// <summary>
        /// Left empty by default; set by whatever reads the attribute.
        /// </summary>
        public IEnumerable<CsvHeaderAttribute> Properties { get; set; }
    }
}
