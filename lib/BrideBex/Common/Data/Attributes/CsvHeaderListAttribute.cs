/*
 * Attribute that takes an element type at construction; the reflected property and the nested
 * groups of CsvHeaderAttribute entries stay null until set through their setters.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BrideBex.Common.Data.Attributes
{
    public class CsvHeaderListAttribute : Attribute
    {
        public Type SubType { get; set; }
        
        public PropertyInfo Property { get; set; }
        
        public IEnumerable<IEnumerable<CsvHeaderAttribute>> Properties { get; set; }

        public CsvHeaderListAttribute(Type subType)
        {
            SubType = subType;
        }
    }
}
