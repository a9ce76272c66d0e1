/*
 * Attribute that carries a column range given as from and to indexes, plus key, value and argument
 * types, a reflected property and a map from strings to index lists, all settable after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BrideBex.Common.Data.Attributes
{
    public class CsvHeaderDictionaryAttribute : Attribute
    {
        public const int INDEX_NOT_SET = -1;

        public int FromColumnIndex { get; set; }

        public int ToColumnIndex { get; set; }

        public Type KeyType { get; set; }

        public Type ValueType { get; set; }

        public Type[] Arguments { get; set; }
        
        public PropertyInfo Property { get; set; }

        public IDictionary<string, IEnumerable<int>> Indexes { get; set; }

        /// <summary>
        /// Both indexes default to INDEX_NOT_SET, so an attribute written with no arguments holds
        /// -1 for each.
        /// </summary>
        public CsvHeaderDictionaryAttribute(int fromColumnIndex = INDEX_NOT_SET, int toColumnIndex = INDEX_NOT_SET)
        {
            FromColumnIndex = fromColumnIndex;
            ToColumnIndex = toColumnIndex;
        }
    }
}
