using BrideBex.Common.Data.Attributes;
using BrideBex.Common.Data.Exceptions;
using BrideBex.Common.Encryption;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace BrideBex.Common.Data.Reader
{
	public partial class CsvReader<T> : IDisposable where T : class, new()
	{
		readonly StreamReader StreamReader;
		readonly FileStream FileStream;
		readonly char Delimiter;
		bool isDisposed = false;

		public CsvReader(string path, char delimiter = ';')
		{
			if (!File.Exists(path))
			{
				throw new FileNotFoundException($"CSV Data File at \"{path}\" not found", path);
			}
			// FileShare.ReadWrite lets other processes keep writing the file while it is read.
			FileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			StreamReader = new StreamReader(FileStream);
			Delimiter = delimiter;
		}

		/// <summary>
		/// Set the Password to decrypt csv data.
		/// </summary>
		/// <param name="password">The encryption password</param>
		public void SetPassword(string password)
		{
			CsvDataHelper.Password = password;
		}

		/// <summary>
		/// Closes <see cref="StreamReader"/>
		/// and <see cref="FileStream"/>.
		/// </summary>
		public void Dispose()
		{
			// The flag makes repeated Dispose calls a no-op.
			if (isDisposed)
			{
				return;
			}
			if (StreamReader != null)
			{
				StreamReader.Dispose();
			}
			if (FileStream != null)
			{
				FileStream.Dispose();
			}
			isDisposed = true;
		}

		/// <summary>
		/// EndOfStream may block on a synchronous read, even inside the async loop.
		/// </summary>
		bool HasLines { get => !StreamReader.EndOfStream; }

		/// <summary>
		/// Returns all tokens that are seperated by the <paramref name="line"/>
		/// specified delimiter.
		/// </summary>
		/// <param name="line">The line to split.</param>
		/// <returns>An <see cref="IEnumerable{string}"/> with the splitted tokens.</returns>
		IEnumerable<string> GetTokens(string line)
		{
			return line.Split(Delimiter);
		}
		/// <summary>
		/// Reads and returns the next line in the file.
		/// </summary>
		/// <returns>A <see cref="Task{string}"/> representing the next line asynchronously.</returns>
		async Task<string> GetLine()
		{
			string line = await StreamReader.ReadLineAsync();
			// The password is kept in shared static state, so setting it on one reader affects
			// every reader, and every line, header included, is decrypted when it is set.
			if (string.IsNullOrEmpty(CsvDataHelper.Password))
			{
				return line;
			}
			else
			{
				using (PasswordEncryption encryption = new PasswordEncryption(CsvDataHelper.Password))
				{
					// A null line at end of stream is still passed to Decrypt when a password is
					// set.
					return encryption.Decrypt(line);
				}
			}
		}

		/// <summary>
		/// Reads the csv file and returns all given rows as <see cref="T"/>.
		/// </summary>
		/// <returns>An <see cref="IEnumerable{T}"/> with the <see cref="T"/>
		/// objects that holds all csv values.</returns>
		/// <exception cref="NoHeaderException">
		/// If the csv does not contain a header line
		/// after the skipped rows.
		/// </exception>
		public async Task<IEnumerable<T>> ReadCsv(int skipRows = 0)
		{
			//Skips the specified amount of rows before reading the header.
			for (int i = 0; i < skipRows && HasLines; i += 1)
			{
				await GetLine();
			}
			//Checks if at least one line exist otherwise -> Throws NoHeaderException.
			if (!HasLines)
			{
				throw new NoHeaderException();
			}
			//Reads the header line as dictionary for header index value.
			string headerLine = await GetLine();
			// Empty header cells are left out, so their columns map to no property, though the
			// remaining keys keep their original column positions.
			Dictionary<int, string> header = GetTokens(headerLine)
					.Select((value, index) => (Index: index, Value: value))
					.Where(x => !string.IsNullOrEmpty(x.Value))
					.ToDictionary(x => x.Index, x => x.Value);
			//Parse non-complex attributes

			IEnumerable<CsvHeaderAttribute> definedProperties = ParseDefined(typeof(T), header);
			//Parse mutliple properties that map to the same value.
			IEnumerable<CsvHeaderMultipleAttribute> multipleDefines = ParseDefinedMultiple(typeof(T), header);

			//Parse lists
			IEnumerable<CsvHeaderListAttribute> lists = ParseLists(header);

			IEnumerable<CsvHeaderSubTypeAttribute> subTypes = ParseSubTypes(header);

			//Collect left unparsed columns
			List<int> indexes = definedProperties.Select(x => x.Index).ToList();
			// Columns of sub types and multiple defines are not added here, so a dictionary can
			// read them as well.
			indexes.AddRange(lists.SelectMany(x => x.Properties.SelectMany(y => y.Select(z => z.Index))));
			// Dictionaries only see columns that no plain property or list element already
			// claimed, so a dictionary never takes over a mapped column.
			IEnumerable<CsvHeaderDictionaryAttribute> dictionaries = ParseDictionaries(header.Where(x => !indexes.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value));
			List<T> rows = new List<T>();
			//Reads every line until there are no more lines left.
			while (HasLines)
			{
				//Reads current line and tokenizes the line.
				string line = await GetLine();
				IEnumerable<string> currentRow = GetTokens(line);
				//Checks if the next line is not empty.
				if (currentRow.Count() != 1 || currentRow.ElementAt(0).Length != 0)
				{
					//Generat T object and set its properties with SetHeaderAttribute.
					T row = new T();
					foreach (CsvHeaderAttribute attr in definedProperties)
					{
						SetHeaderAttribute(attr, currentRow, row);
					}
					foreach (CsvHeaderMultipleAttribute attr in multipleDefines)
					{
						SetMultipleHeaderAttribute(attr, currentRow, row);
					}
					foreach (CsvHeaderListAttribute attr in lists)
					{
						SetHeaderListAttribute(attr, currentRow, row);
					}
					foreach (CsvHeaderDictionaryAttribute attr in dictionaries)
					{
						SetDictionaryAttribute(attr, currentRow, row);
					}
					foreach (CsvHeaderSubTypeAttribute attr in subTypes)
					{
						SetHeaderSubTypeAttribute(attr, currentRow, row);
					}
					//Adds the T object to the return list.
					rows.Add(row);
				}
			}
			return rows;
		}

		//Parse basic attributes
		/// <summary>
		/// Setting the single property with the given <paramref name="attribute"/>.
		/// </summary>
		/// <param name="attribute">The attribute that maps the property with the csv column.</param>
		/// <param name="tokens">The <see cref="IEnumerable{string}"/> that holds all token of one row.</param>
		/// <param name="parent">The parent object that should be modificated.</param>
		/// <returns>A <see cref="bool"/> if the property has been modificated.</returns>
		bool SetHeaderAttribute(CsvHeaderAttribute attribute, IEnumerable<string> tokens, object parent)
		{
			//Ensures the index is in bounds. If not returns false.
			if (attribute.Index >= tokens.Count())
			{
				return false;
			}
			//Gets the property info of the attribute.
			System.Reflection.PropertyInfo prop = attribute.PropertyInfo;
			//Reads the index and the string value of the current row and the header
			int csvIndex = attribute.Index;
			string value = tokens.ElementAt(csvIndex);
			// For non-nullable mappings, an empty cell leaves the property at its default instead
			// of failing the conversion.
			if (!attribute.Nullable)
			{
				if (value == null || string.IsNullOrEmpty(value.ToString()))
				{
					return false;
				}
			}
			//replaces the value.
			try
			{
				Type valType = prop.PropertyType;
				object v = ToType(valType, value);
				prop.SetValue(parent, v);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		bool SetMultipleHeaderAttribute(CsvHeaderMultipleAttribute attribute, IEnumerable<string> tokens, object parent)
		{
			//Ensures the index is in bounds. If not returns false.
			if (attribute.Indexes.All(x => x >= tokens.Count()))
			{
				return false;
			}
			//Gets the property info of the attribute.
			System.Reflection.PropertyInfo prop = attribute.PropertyInfo;
			//Reads the index and the string value of the current row and the header
			foreach (int csvIndex in attribute.Indexes)
			{
				if (tokens.Count() > csvIndex)
				{
					string value = tokens.ElementAt(csvIndex);

					//Next if value is not null or empty or its nullable
					if (attribute.Nullable || (value != null && !string.IsNullOrEmpty(value.ToString())))
					{
						//replaces the value.
						try
						{
							Type valType = prop.PropertyType;
							object v = ToType(valType, value);
							prop.SetValue(parent, v);
							// Stops at the first column that is converted, or gives up at the
							// first conversion that throws, without trying later columns.
							return true;
						}
						catch (Exception)
						{
							return false;
						}
					}
				}
			}
			return false;
		}

		//Parse complex attributes
		void SetHeaderListAttribute(CsvHeaderListAttribute attribute, IEnumerable<string> tokens, object parent)
		{
			System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(attribute.SubType));
			foreach (IEnumerable<CsvHeaderAttribute> prop in attribute.Properties)
			{
				object sub = Activator.CreateInstance(attribute.SubType);
				bool set = false;
				foreach (CsvHeaderAttribute a in prop)
				{
					if (SetHeaderAttribute(a, tokens, sub))
					{
						set = true;
					}
				}
				// An element is added only if at least one of its cells was set, so trailing empty
				// groups leave no empty objects.
				if (set)
				{
					try
					{
						list.Add(sub);
					}
					catch (Exception) { }
				}
			}
			try
			{
				attribute.Property.SetValue(parent, list);
			}
			catch (Exception) { }
		}

		void SetHeaderSubTypeAttribute(CsvHeaderSubTypeAttribute attribute, IEnumerable<string> tokens, object parent)
		{
			object obj = Activator.CreateInstance(attribute.Type);
			foreach (CsvHeaderAttribute a in attribute.Properties)
			{
				SetHeaderAttribute(a, tokens, obj);
			}
			try
			{
				System.Reflection.PropertyInfo prop = attribute.Property;
				prop.SetValue(parent, obj);

			}
			catch (Exception) { }
		}

		IEnumerable<CsvHeaderAttribute> ParseDefined(Type type, Dictionary<int, string> header)
		{
			// The query is lazy and writes PropertyInfo and Index onto the attribute instance, and
			// the same instance is used for every row; it runs again on each enumeration,
			// including once per row in ReadCsv.
			return type.GetProperties()
				.Where(x => Attribute.IsDefined(x, typeof(CsvHeaderAttribute)))
				.Select(x => (x, x.GetCustomAttributes(typeof(CsvHeaderAttribute), false)))
				.Where(x => x.Item2 != null && x.Item2.Length > 0)
				.Select(x => (x.x, x.Item2.ElementAt(0) as CsvHeaderAttribute))
				.Where(x => header.ContainsValue(x.Item2.Header))
				.Select(x => {
					System.Reflection.PropertyInfo prop = x.x;
					CsvHeaderAttribute attr = x.Item2;
					// With duplicate header names only the first matching column is used.
					int csvIndex = header.First(y => y.Value.Equals(attr.Header)).Key;
					attr.PropertyInfo = prop;
					attr.Index = csvIndex;
					return attr;
				});
		}

		IEnumerable<CsvHeaderMultipleAttribute> ParseDefinedMultiple(Type type, Dictionary<int, string> header)
		{
			return type.GetProperties()
				.Where(x => Attribute.IsDefined(x, typeof(CsvHeaderMultipleAttribute)))
				.Select(x => (x, x.GetCustomAttributes(typeof(CsvHeaderMultipleAttribute), false)))
				.Where(x => x.Item2 != null && x.Item2.Length > 0)
				.Select(x => (x.x, x.Item2.ElementAt(0) as CsvHeaderMultipleAttribute))
				.Where(x => header.ContainsValue(x.Item2.Header))
				.Select(x => {
					System.Reflection.PropertyInfo prop = x.x;
					CsvHeaderMultipleAttribute attr = x.Item2;
					// Every column carrying the header name is kept, in header order, so the first
					// non-empty value wins per row.
					IEnumerable<int> csvIndex = header.Where(y => y.Value.Equals(attr.Header)).Select(y => y.Key);
					attr.PropertyInfo = prop;
					attr.Indexes = csvIndex;
					return attr;
				});
		}

		IEnumerable<CsvHeaderListAttribute> ParseLists(Dictionary<int, string> header)
		{
			return typeof(T).GetProperties()
				.Where(x => Attribute.IsDefined(x, typeof(CsvHeaderListAttribute)))
				.Where(x => x.PropertyType.IsGenericType)
				.Select(x => (x, x.GetCustomAttributes(typeof(CsvHeaderListAttribute), false)))
				.Where(x => x.Item2 != null && x.Item2.Length > 0)
				.Select(x => (x.x, x.Item2.ElementAt(0) as CsvHeaderListAttribute))
				.Select(x => {
					Type subType = x.x.PropertyType.GetGenericArguments()[0];
					x.Item2.SubType = subType;
					List<IEnumerable<CsvHeaderAttribute>> subProperties = new List<IEnumerable<CsvHeaderAttribute>>();
					IEnumerable<CsvHeaderAttribute> parsed = null;
					int start = 0;
					do
					{
						// Each pass keeps the columns from start on by column key, which stays right
						// where the header dictionary skips empty header cells.
						parsed = ParseDefined(subType, header.Where(y => y.Key >= start).ToDictionary(y => y.Key, y => y.Value));
						if (parsed.Count() > 0)
						{
							subProperties.Add(parsed);
							// The next pass begins after the highest matched column, so a header
							// group that repeats, e.g. "Name;Age;Name;Age", yields one element per
							// group: columns 0 and 1, then columns 2 and 3.
							start = parsed.Max(s => s.Index) + 1;
						}
					} while (parsed.Count() > 0);
					x.Item2.Properties = subProperties;
					x.Item2.Property = x.x;
					return x.Item2;
				});
		}

		IEnumerable<CsvHeaderDictionaryAttribute> ParseDictionaries(Dictionary<int, string> header)
		{
			return typeof(T).GetProperties()
				.Where(x => Attribute.IsDefined(x, typeof(CsvHeaderDictionaryAttribute)))
				.Where(x => x.PropertyType.IsGenericType)
				.Select(x => (x, x.GetCustomAttributes(typeof(CsvHeaderDictionaryAttribute), false)))
				.Where(x => x.Item2 != null && x.Item2.Length > 0)
				.Select(x => (x.x, x.Item2.ElementAt(0) as CsvHeaderDictionaryAttribute))
				.Select(x => {
					// -1 means no bound; the range is inclusive on both ends.
					if (x.Item2.FromColumnIndex == -1)
					{
						x.Item2.FromColumnIndex = 0;
					}
					if (x.Item2.ToColumnIndex == -1)
					{
						x.Item2.ToColumnIndex = int.MaxValue;
					}
					// Columns that share a header name are grouped, so one dictionary key can
					// collect several column indexes.
					var groupedHeaders = header
							.Where(h => h.Key >= x.Item2.FromColumnIndex)
							.Where(h => x.Item2.ToColumnIndex >= h.Key)
							.GroupBy(h => h.Value);
					x.Item2.Indexes = groupedHeaders
							.ToDictionary(h => h.Key, h => h.Select(b => b.Key));
					Type type = x.Item1.PropertyType;
					x.Item2.Arguments = type.GetGenericArguments();
					// Assumes a two-argument generic type such as Dictionary<TKey, TValue>; the
					// IsGenericType check alone does not ensure two arguments.
					x.Item2.KeyType = x.Item2.Arguments[0];
					x.Item2.ValueType = x.Item2.Arguments[1];
					x.Item2.Property = x.Item1;
					return x.Item2;
				});
		}

		IEnumerable<CsvHeaderSubTypeAttribute> ParseSubTypes(Dictionary<int, string> header)
		{
			return typeof(T).GetProperties()
				.Where(x => Attribute.IsDefined(x, typeof(CsvHeaderSubTypeAttribute)))
				.Select(x => (x, x.GetCustomAttributes(typeof(CsvHeaderSubTypeAttribute), false)))
				.Where(x => x.Item2 != null && x.Item2.Length > 0)
				.Select(x => (x.x, x.Item2.ElementAt(0) as CsvHeaderSubTypeAttribute))
				.Select(x => {
					x.Item2.Type = x.Item1.PropertyType;
					// A sub type's properties are matched against the full header, so its columns
					// may also feed top-level properties.
					x.Item2.Properties = ParseDefined(x.Item2.Type, header);
					x.Item2.Property = x.Item1;
					return x.Item2;
				});
		}

		//Transform the value to the given type
		object ToType(Type valueType, string value)
		{
			object v = value;
			if (valueType == typeof(string))
			{
				v = value;
			}
			else if (valueType == typeof(DateTime))
			{
				// Date, int, float, char and uint use the current culture and throw on bad input,
				// which the callers catch.
				v = Convert.ToDateTime(value);
			}
			else if (valueType == typeof(Guid))
			{
				v = Guid.Parse(value);
			}
			else if (valueType == typeof(int))
			{
				v = Convert.ToInt32(value);
			}
			else if (valueType == typeof(char))
			{
				v = Convert.ToChar(value);
			}
			else if (valueType == typeof(float))
			{
				v = Convert.ToSingle(value);
			}
			else if (valueType == typeof(double))
			{
				// On a parse failure TryParse leaves dbl at 0, so bad input becomes 0.0 rather
				// than throwing; the invariant culture means "1.5" reads as 1.5 on any machine.
				double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out double dbl);
				v = dbl;
			}
			else if (valueType == typeof(bool))
			{
				// Flags are read as integers: "0" is false, any other number is true, and "true"
				// throws.
				v = Convert.ToBoolean(Convert.ToInt32(value));
			}
			else if (valueType == typeof(uint))
			{
				v = Convert.ToUInt32(value);
			}
			else if (valueType.IsEnum)
			{
				Type enumType = valueType;
				Array enumValues = Enum.GetValues(enumType);
				for (int i = 0; i < enumValues.Length; i += 1)
				{
					object enumValue = enumValues.GetValue(i);
					CsvEnumStringAttribute[] enumAttributes = enumType.GetField(enumValue.ToString()).GetCustomAttributes(typeof(CsvEnumStringAttribute), false) as CsvEnumStringAttribute[];
					// A CsvEnumString text match wins before the numeric fallback, e.g. "2"
					// matches an attribute value "2" first.
					if (enumAttributes.Length > 0 && enumAttributes[0].Value.Equals(value))
					{
						return enumValue;
					}
				}
				if (int.TryParse(value, out int valInt))
				{
					// Any integer is accepted, even one no named member has.
					return Enum.ToObject(valueType, valInt);
				}
			}

			// An enum value that is neither an attribute text nor an integer, or an unlisted type,
			// comes back as the raw string, and SetValue then throws, leaving the property unset.
			return v;
		}
	}
}
