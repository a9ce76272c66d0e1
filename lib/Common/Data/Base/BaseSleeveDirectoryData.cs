/*
 * Lists a folder's subdirectories, one per pipe, in natural order, and loads each pipe's
 * SleeveData only on first request. Loaded resets that cache. GetDns and GetSleeveFile share the
 * lazy load. GetDns returns an empty list for an unknown pipe, while GetSleeveFile throws
 * FileNotFoundException.
 */
using Common.Data.Common;
using Common.Data.Sleeves;

using BrideBex.Common.Data;
using BrideBex.Common.Data.CadFiles;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Common.Data.Base
{
    public sealed class BaseSleeveDirectoryData : DirectoryData
    {
        /// <summary>
        /// Keys are the directory names in sorted order. A null value means that pipe's SleeveData
        /// is not loaded yet.
        /// </summary>
        private Dictionary<string, SleeveData> Sleeves = new Dictionary<string, SleeveData>();
        private const string SLEEVE_TYPE_REGEX = @"\d+(?:\.\d+)?";


        public override void Loaded()
        {
            var names = Directories.Select(x => x.Name).OrderBy(s => SleeveSortByStringFirst(s)).ThenBy(s => SleeveSortByNumberSecond(s)).ToList();
            var comparer = new SleeveComparer();
            // SleeveComparer sets the final order. Names with the same text prefix are ordered by
            // number, so KG90 comes before KG110, unlike a plain string sort.
            names.Sort(comparer);
            Sleeves.Clear();
            names.ForEach(x => Sleeves.Add(x, null));
        }

        public IEnumerable<string> GetUniqueSleeves() => Sleeves.Select(x => x.Key).Distinct();

        public bool ContainsPipe(string pipe) => Sleeves.Any(x => x.Key == pipe);

        public IEnumerable<int> GetDns(string pipe)
        {
            if (!ContainsPipe(pipe)) return Enumerable.Empty<int>();
            if (Sleeves[pipe] == null)
            {
                var sleeveData = new SleeveData();
                sleeveData.Load(System.IO.Path.Combine(Path, pipe));
                Sleeves[pipe] = sleeveData;
            }
            return Sleeves[pipe].Pipes;
        }

        public Re2File GetSleeveFile(string pipe, string sleeve)
        {
            // The pipe must be known
            if (!Sleeves.ContainsKey(pipe)) throw new FileNotFoundException();
            // Sleeve Must be a number
            if (!int.TryParse(sleeve, out int sleeveNumber)) throw new FileNotFoundException();
            // Load the sleeve data of the pipe.
            if (Sleeves[pipe] == null)
            {
                var sleeveData = new SleeveData();
                sleeveData.Load(System.IO.Path.Combine(Path, pipe));
                Sleeves[pipe] = sleeveData;
            }
            // Pipes can not be null
            if (Sleeves[pipe].Pipes == null) throw new FileNotFoundException();
            // catch the sleeve.
            if (!Sleeves[pipe].Pipes.Contains(sleeveNumber)) throw new FileNotFoundException();
            var pipeDirectory = Directories.FirstOrDefault(x => x.Name.Equals(pipe));
            // The dot lets sleeve 20 match 20.* files but not 200.* files.
            sleeve = sleeve + ".";
            var file = pipeDirectory.GetFiles()
.FirstOrDefault(x => x.Name.StartsWith(sleeve))?.FullName ?? throw new FileNotFoundException();
            return new Re2File(file, 10);
        }

        internal static string SleeveSortByStringFirst(string file)
        {
            // For KG110.5 the first number is 110.5, and cutting that many characters from the end
            // leaves KG. A name without digits is kept whole.
            var m = System.Text.RegularExpressions.Regex.Match(file, SLEEVE_TYPE_REGEX).Value;
            return file.Substring(0, file.Length - m.Length);
        }
        internal static double SleeveSortByNumberSecond(string file)
        {
            // Get Sleeve-DN from input 
            var m = Regex.Match(file, SLEEVE_TYPE_REGEX).Value;
            // The invariant culture makes the dot the decimal separator, so KG110.5 gives 110.5. A
            // name without digits gives 0.
            return string.IsNullOrEmpty(m) ? 0 : double.Parse(m, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
