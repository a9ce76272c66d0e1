using BrideBex.Common.Data.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BrideBex.Common.Data.Reader
{
	public partial class CsvReader<T>
	{
		/// <summary>
		/// Fills the dictionary property of <paramref name="attribute"/>: each header text that
		/// ParseDictionaries assigned to it becomes a key of KeyType, its first non-empty cell the
		/// value of ValueType. Empty cells and values that do not convert leave the key out.
		/// </summary>
		void SetDictionaryAttribute(CsvHeaderDictionaryAttribute attribute, IEnumerable<string> tokens, object parent)
		{
			IDictionary dictionary = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(attribute.KeyType, attribute.ValueType));
			foreach (KeyValuePair<string, IEnumerable<int>> column in attribute.Indexes)
			{
				string value = column.Value.Where(i => i < tokens.Count()).Select(i => tokens.ElementAt(i)).FirstOrDefault(v => !string.IsNullOrEmpty(v));
				if (value == null)
				{
					continue;
				}
				try
				{
					object key = ToType(attribute.KeyType, column.Key);
					if (!dictionary.Contains(key))
					{
						dictionary.Add(key, ToType(attribute.ValueType, value));
					}
				}
				catch (Exception) { }
			}
			try
			{
				attribute.Property.SetValue(parent, dictionary);
			}
			catch (Exception) { }
		}
	}
}
