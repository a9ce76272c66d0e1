/*
 * Maps delimited text rows onto instances of T by reflection over CsvHeader and CsvHeaderGroup
 * attributes, and writes them back out. LoadData reads a file line by line, decrypting each line
 * when the static password is set, and passes the joined text to LoadString, which drops the
 * skipped rows, takes the next row as header and splits the rest into cells. Parse binds each
 * CsvHeader property to a column, gives group properties the remaining columns, and converts cells
 * through SetProperty, SetDictionary and ToType into Data. Export reuses the header and group
 * mappings left by the last load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BrideBex.Common.Data.Definitions;
using BrideBex.Common.Data.Exceptions;
using BrideBex.Common.Encryption;

namespace BrideBex.Common.Data
{
    /// <inheritdoc />
    public class CsvData<T> : ICsvData<T>
        where T : class, new()
    {
        #region Fields

        /// <summary>
        /// The header of CSV file. It contains name of column.
        /// </summary>
        private List<string> header;

        /// <summary>
        /// The first N rows in CSV file to skip.
        /// </summary>
        private readonly int skip;

        /// <summary>
        /// Delimiter that separates columns in CSV file. Default is ';' character.
        /// </summary>
        private readonly char delimiter = ';';

        #endregion

        #region Properties

        /// <inheritdoc />
        public IEnumerable<T> Data { get; set; } = Enumerable.Empty<T>();

        #endregion

        #region Accessors

        /// <summary>
        /// A dictionary, where key is name of property and value is <see cref="CsvHeaderAttribute"/> instance.
        /// </summary>
        private Dictionary<PropertyInfo, CsvHeaderAttribute> headerProps =
            new Dictionary<PropertyInfo, CsvHeaderAttribute>();
        /// <summary>
        /// A dictionary, where key is name of property and value is <see cref="CsvHeaderGroupAttribute"/> instance.
        /// </summary>
        private Dictionary<PropertyInfo, CsvHeaderGroupAttribute> groupProps =
            new Dictionary<PropertyInfo, CsvHeaderGroupAttribute>();

        #endregion

        #region Constructor

        /// <summary>
        /// Constructs <see cref="CsvData{T}"/> with specified delimiter and skipping first first N rows.
        /// </summary>
        /// <param name="delimiter">The specified delimiter. Default is ';'.</param>
        /// <param name="skip">The first N rows in CSV file to skip. Default is 0.</param>
        public CsvData(char delimiter = ';', int skip = 0)
        {
            // There is no range check; a negative skip behaves like zero, because Enumerable.Skip
            // skips nothing for it.
            this.delimiter = delimiter;
            this.skip = skip;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the CSV file password for content encryption.
        /// </summary>
        /// <param name="password"></param>
        public static void SetPassword(string password)
        {
            // The password sits in the helper's static state, so it applies to every CsvData
            // instance, for both loading and exporting, until it is set again; a null or empty
            // value turns encryption off.
            CsvDataHelper.Password = password;
        }

        /// <inheritdoc />
        /// <exception cref="FileNotFoundException"></exception>
        /// <exception cref="IOException"></exception>
        public void LoadData(string path)
        {
            // Checked before the try, so this FileNotFoundException reaches the caller as is
            // instead of being caught as an IOException and rethrown below.
            if(!File.Exists(path))
                throw new FileNotFoundException($"CSV Data File at \"{path}\" not found", path);
            try
            {
                // Mappings from an earlier load are dropped so that Parse rebuilds them from this
                // file's header.
                headerProps.Clear();
                groupProps.Clear();

                StringBuilder builder = new StringBuilder();
                // FileShare.ReadWrite lets the file be read while another handle has it open for
                // writing.
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var sreader = new StreamReader(stream, Encoding.Default))
                {
                    while (!sreader.EndOfStream)
                    {
                        var line = sreader.ReadLine();
                        // Each physical line is decrypted on its own, matching the per-line
                        // encryption of Export and CsvEncrypter; splitting into rows and cells
                        // happens only afterwards.
                        if (!string.IsNullOrEmpty(CsvDataHelper.Password))
                        {
                            using (var enc = new PasswordEncryption(CsvDataHelper.Password))
                                line = enc.Decrypt(line);
                        }
                        // AppendLine ends every line, the last included, with Environment.NewLine,
                        // which leaves a final empty line that Parse skips.
                        builder.AppendLine(line);
                    }
                }

                LoadString(builder.ToString());
            }
            catch (IOException) { throw new IOException($"Unable to open \"{path}\""); }
        }

        /// <summary>
        /// Load a raw text data.
        /// </summary>
        /// <param name="content">Raw text where delimiter is specified by <see cref="CsvData{T}"/> constructor.</param>
        protected void LoadString(string content)
        {
            // Splitting on both Environment.NewLine and "\n" handles either line ending; with a
            // "\r\n" newline, "Name;Age\r\nAnn;30\r\n" gives "Name;Age", "Ann;30" and a final
            // empty string.
            string[] lines = content.Split(new[] { Environment.NewLine, "\n" }, StringSplitOptions.None);
            lines = lines.Skip(skip).ToArray();
            // The content must hold at least skip + 1 lines, or there is no header row to read.
            // Header names are kept verbatim, with no trimming.
            header = new List<string>(lines[0].Split(delimiter));
            lines = lines.Skip(1).ToArray();
            string[][] rows = lines.Select(line =>
            {
                return line.Split(delimiter);
            }).ToArray();
            Parse(header, rows);
        }

        /// <inheritdoc />
        public void Export(string path)
        {
            // Only properties carrying CsvHeader are written, in the order GetProperties returns
            // them; that order, not the loaded header's order, sets the column order below.
            PropertyInfo[] properties = typeof(T).GetProperties().Where(x =>
                Attribute.IsDefined(x, typeof(CsvHeaderAttribute))).ToArray();
            // This local map shadows the headerProps field, which Export does not use; only the
            // group columns come from the fields.
            Dictionary<PropertyInfo, CsvHeaderAttribute> headerProps
                = new Dictionary<PropertyInfo, CsvHeaderAttribute>();
            
            foreach (PropertyInfo property in properties)
            {
                // Only the first CsvHeader attribute of a property is used here, while Parse tries
                // each of them.
                object[] attributes = property.GetCustomAttributes(typeof(CsvHeaderAttribute), false);
                if (attributes.Length > 0)
                {
                    CsvHeaderAttribute attribute = (CsvHeaderAttribute)attributes.First();
                    // Columns are located in the last loaded header; without one every mapped
                    // column is written.
                    int index = header?.IndexOf(attribute.Header) ?? headerProps.Count;
                    if (index != -1)
                    {
                        attribute.Index = index;
                        headerProps.Add(property, attribute);
                    }
                }
            }
            // Export writes the delimiter after each value, and a value containing the delimiter
            // is not quoted. With a password set every line is encrypted, as LoadData reads it.
            using (var writer = new StreamWriter(path))
            using (var enc = string.IsNullOrEmpty(CsvDataHelper.Password) ? null : new PasswordEncryption(CsvDataHelper.Password))
            {
                // One blank line, encrypted when a password is set, per skipped row, so loading
                // the export with the same skip lands on the header row again.
                for (int i = 0; i < skip; i++)
                    writer.WriteLine(enc?.Encrypt("") ?? "");
                // With mapped Name and Age and group columns X and Y from the last load, the
                // header line reads "Name;Age;X;Y;".
                string header = "";
                foreach (var pair in headerProps)
                {
                    header += $"{pair.Value.Header}{delimiter}";
                }
                // Group columns follow, by the header names of the last load.
                foreach (var pair in groupProps)
                    foreach (string name in pair.Value.Indexes.Values)
                        header += $"{name}{delimiter}";
                writer.WriteLine(enc?.Encrypt(header) ?? header);
                foreach (T data in Data)
                {
                    string content = "";
                    foreach (var pair in headerProps)
                    {
                        PropertyInfo property = pair.Key;
                        // Interpolation formats with the current culture, and a null property
                        // value gives an empty cell.
                        content = $"{content}{property.GetValue(data)}{delimiter}";

                    }
                    foreach (var pair in groupProps)
                    {
                        // The group property is read as a non-generic IDictionary, and its key
                        // type comes from the property's first generic argument, so header names
                        // turn into keys the same way Parse made them.
                        var values = (System.Collections.IDictionary)pair.Key.GetValue(data);
                        Type keyType = pair.Key.PropertyType.GetGenericArguments()[0];
                        foreach (string name in pair.Value.Indexes.Values)
                        {
                            // A header that gave no key, as in SetDictionary, leaves its cell empty;
                            // flags and enum members are written as the numbers ToType reads back.
                            object value = null;
                            try { value = values?[ToType(keyType, name)]; } catch (Exception) { }
                            value = value is bool || value is Enum ? Convert.ToInt32(value) : value;
                            content = $"{content}{Convert.ToString(value, CultureInfo.InvariantCulture)}{delimiter}";
                        }
                    }
                    writer.WriteLine(enc?.Encrypt(content) ?? content);
                }
            }
        }

        #endregion

        #region Parsers

        /// <summary>
        /// Reading and parsing a raw CSV data to <see cref="CsvData{T}"/>.
        /// </summary>
        /// <param name="header">A header of raw CSV data.</param>
        /// <param name="data">A content of raw CSV data.</param>
        private void Parse(List<string> header, string[][] data)
        {
            // Each CsvHeader property binds to the first of its attributes whose header appears in
            // the file; the column index is stored on that attribute, which headerProps keeps. A
            // property with none of its headers present stays unmapped and keeps its default.
            foreach (PropertyInfo property in typeof(T).GetProperties().Where(x =>
                Attribute.IsDefined(x, typeof(CsvHeaderAttribute))).ToArray())
            {
                object[] attributes = property.GetCustomAttributes(typeof(CsvHeaderAttribute), false);
                if(attributes.Length > 0)
                {
                    foreach (CsvHeaderAttribute attribute in attributes)
                    {
                        int index = header.IndexOf(attribute.Header);
                        if (index != -1)
                        {
                            // With several CsvHeader attributes, e.g. "Id" and "ID" both present
                            // as columns, only one attribute per property is kept.
                            if (!headerProps.ContainsKey(property))
                            {
                                headerProps.Add(property, attribute);
                                attribute.Index = index;
                            }
                        }
                    }
                }
            }

            // Every group property receives the same columns: all header names no CsvHeader
            // mapping claimed, minus its own Excluded names.
            foreach (PropertyInfo property in typeof(T).GetProperties().Where(x =>
                Attribute.IsDefined(x, typeof(CsvHeaderGroupAttribute))).ToArray())
            {
                object[] attributes = property.GetCustomAttributes(typeof(CsvHeaderGroupAttribute), false);
                if(attributes.Length > 0)
                {
                    CsvHeaderGroupAttribute attribute
                        = (CsvHeaderGroupAttribute)attributes.First();
                    // E.g. header Id;Name;A;B;C with Id and Name mapped and Excluded {"C"} leaves
                    // A and B, so Indexes becomes {2:"A", 3:"B"}.
                    var except = header.ToList().Where(x =>
                        headerProps.Count(h => h.Value.Header == x) == 0).ToList();
                    string[] items = except.ToArray();
                    if (attribute.Excluded != null)
                        items = except.Where(x => !attribute.Excluded.Contains(x)).ToArray();
                    // Distinct keeps one entry per repeated header name, and IndexOf maps it to
                    // its first column, so the dictionary keys stay unique.
                    items = items.Distinct().ToArray();
                    attribute.Indexes = items.ToDictionary(x => header.IndexOf(x), x => x);
                    if (!groupProps.ContainsKey(property))
                        groupProps.Add(property, attribute);
                }
            }

            List<T> toParse = new List<T>();
            // Counts data rows from 1, after the skipped rows and header; this is the row number
            // reported in InvalidCellValueException.
            int row = 0;
            foreach (string[] line in data)
            {
                // A line that splits into one empty cell is blank, such as the trailing empty
                // line, and is neither counted nor parsed.
                if (!(line.Length == 1 && line[0].Length == 0))
                {
                    T instance = new T();
                    row++;
                    // Rows with fewer cells than mapped columns plus group columns are dropped
                    // without error, though row has already advanced; e.g. 2 mapped and 2 group
                    // columns need at least 4 cells.
                    if (line.Length
                        >= headerProps.Count +
                            groupProps.Sum(x => x.Value.Indexes.Count))
                    {
                        foreach (var pair in headerProps)
                        {
                            PropertyInfo property = pair.Key;
                            int index = pair.Value.Index;
                            // A column index past this row's cells leaves that property at its
                            // default.
                            if (index < line.Length)
                            {
                                try
                                {
                                    // Only FormatException is rewrapped with row, column and cell
                                    // text; an InvalidCastException for an empty non-nullable cell
                                    // or an OverflowException from a number reaches the caller
                                    // unchanged.
                                    instance = SetProperty(instance, property, line[index], pair.Value);
                                }
                                catch (FormatException)
                                {
                                    throw new InvalidCellValueException(row, index, line[index]);
                                }
                            }
                        }

                        foreach (var pair in groupProps)
                        {
                            PropertyInfo property = pair.Key;
                            Dictionary<int, string> indexes = pair.Value.Indexes;
                            List<string> value = new List<string>();
                            // Cells are gathered in Indexes enumeration order, which SetDictionary
                            // uses to pair each cell with its header name.
                            foreach (var p in indexes)
                            {
                                if (p.Key < line.Length)
                                    value.Add(line[p.Key]);
                            }

                            try
                            {
                                // Any failure building the dictionary is swallowed, leaving this
                                // group property unset on the instance.
                                instance = SetDictionary(instance, property, value.ToArray(), pair.Value);
                            }
                            catch(Exception) { }
                        }
                        toParse.Add(instance);
                    }
                }
            }
            Data = toParse;
        }

        /// <summary>
        /// Builds a new Dictionary&lt;K,V&gt; from the property's two generic arguments, so the
        /// property type must be generic with key and value arguments and accept that dictionary.
        /// Cell i pairs with the header name of the i-th Indexes entry as its key.
        /// </summary>
        private T SetDictionary(T obj, PropertyInfo property, string[] value, CsvHeaderGroupAttribute attribute)
        {
            var genericArgs = property.PropertyType.GetGenericArguments();
            var keyType = genericArgs[0];
            var valueType = genericArgs[1];
            object dictionary = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(genericArgs));
            var mAdd = dictionary.GetType().GetMethod("Add", new[] { keyType, valueType });
            var mContainsKey = dictionary.GetType().GetMethod("ContainsKey", new Type[] { keyType });
            for (int i = 0; i < value.Length; i++)
            {
                string val = value.ElementAt(i);
                string key = attribute.Indexes.ElementAt(i).Value;
                // A key or value that fails to convert drops only that entry; the other cells are
                // still added.
                try
                {
                    object keyobj = ToType(keyType, key);
                    object containsKey = mContainsKey.Invoke(dictionary, new object[] { keyobj });
                    // Only the first cell for a key is kept; with int keys, headers "1" and "01"
                    // both become 1 and the second is skipped.
                    if (containsKey != null && !((bool)containsKey))
                    {
                        mAdd.Invoke(dictionary, new object[] { keyobj, ToType(valueType, val) });
                    }
                }
                catch (Exception) { }
            }
            property.SetValue(obj, dictionary, null);
            return obj;
        }
        
        /// <summary>
        /// Converts cell text through an explicit list of types, and any type not listed gets the
        /// text back unchanged. Booleans come from an integer cell, "0" false and any other integer
        /// true, so "true" throws FormatException.
        /// </summary>
        private object ToType(Type valueType, string value)
        {
            // A nullable column converts as its underlying type.
            valueType = Nullable.GetUnderlyingType(valueType) ?? valueType;
            object converted = value;
            if (valueType == typeof(string))
                converted = value;
            else if (valueType == typeof(DateTime))
                converted = Convert.ToDateTime(value);
            else if (valueType == typeof(Guid))
                converted = Guid.Parse(value);
            else if (valueType == typeof(int))
                converted = Convert.ToInt32(value);
            else if (valueType == typeof(long))
                converted = Convert.ToInt64(value);
            else if (valueType == typeof(decimal))
                converted = Convert.ToDecimal(value);
            else if (valueType == typeof(char))
                converted = Convert.ToChar(value);
            else if (valueType == typeof(float))
                converted = Convert.ToSingle(value);
            else if (valueType == typeof(double))
            {
                // Double is parsed with the invariant culture and any number style, so "1.5" reads
                // as 1.5 whatever the current culture; the Convert calls above use the current
                // culture.
                double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out double converted_);
                converted = converted_;
            }
            else if (valueType == typeof(bool))
                converted = Convert.ToBoolean(Convert.ToInt32(value));
            else if (valueType == typeof(uint))
                converted = Convert.ToUInt32(value);
            else if (valueType.IsEnum)
            {
                Type type = valueType;
                {
                    // The text is first matched, exactly and case-sensitively, against each
                    // member's CsvEnumString value; a member marked [CsvEnumString("Y")] is
                    // returned for "Y".
                    Array enums = Enum.GetValues(type);
                    for (int i = 0; i < enums.Length; i++)
                    {
                        object o = enums.GetValue(i);
                        if (type.GetField(o.ToString()).GetCustomAttributes(typeof(CsvEnumStringAttribute), false)
                                is CsvEnumStringAttribute[] attributes
                            && attributes.Length > 0 && attributes[0].Value.Equals(value))
                            return o;
                    }
                    // A string without a matching CsvEnumString value is read as the member's number.
                    return Enum.ToObject(valueType, Convert.ToInt32(value));
                }
            }
            return converted;
        }

        /// <summary>
        /// Sets a property value.
        /// </summary>
        /// <param name="property">A property.</param>
        /// <param name="value">Value that is gotten from CSV file.</param>
        private T SetProperty(T obj, PropertyInfo property, string value, CsvHeaderAttribute attribute)
        {
            Type valueType = property.PropertyType;
            // An empty cell is allowed only when the CsvHeader is marked nullable, and then the
            // property keeps whatever new T() gave it.
            if (string.IsNullOrEmpty(value))
            {
                if(!attribute.Nullable)
                    throw new InvalidCastException($"Key {attribute.Header} must be not null");
                else
                    return obj;
            }

            object converted = ToType(valueType, value);
            property.SetValue(obj, converted, null);
            return obj;
        }

        #endregion
    }
}
