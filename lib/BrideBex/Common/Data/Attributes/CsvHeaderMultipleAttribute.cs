/*
 * Attribute whose constructor sets a header string and a Nullable flag that defaults to false; the
 * index list and reflected property stay null until set through their setters.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BrideBex.Common.Data.Attributes
{
    public class CsvHeaderMultipleAttribute : Attribute
    {
        public string Header { get; set; }

        public bool Nullable { get; set; }
        public CsvHeaderMultipleAttribute(string header, bool nullable = false)
        {
            this.Header = header;
            this.Nullable = nullable;
        }

        public IEnumerable<int> Indexes { get; set; }

        public PropertyInfo PropertyInfo { get; set; }
    }
}
