/*
 * Serves the Schachtabschluss folder tree by diameter subfolder in the same way as
 * ConstructionData. It caches per-diameter type lists and loaded re2 folders until Loaded clears
 * them. GetTypes sorts the names of the files Re2Files loads by the last number in each name, and
 * GetRe2File returns one loaded file by type.
 */
using Common.Data.Common;
using BrideBex.Common.Data;
using BrideBex.Common.Data.CadFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Common.Data.Top
{
    public class TopData : DirectoryData, INotifyPropertyChanged
    {
        public override void Loaded()
        {
            Re2Directories.Clear();
            TopTypes.Clear();
        }

        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A missing diameter folder gives an empty sequence and is not cached, so the next call
        /// searches again.
        /// </summary>
        public IEnumerable<string> GetTypes(string diameter)
        {
            if (TopTypes.ContainsKey(diameter))
            {
                return TopTypes[diameter];
            }

            var path = Directories.Where(x => x.Name == diameter).Select(x => x.FullName).FirstOrDefault();

            if (path == null)
            {
                return Enumerable.Empty<string>();
            }

            var data = new Re2Files();
            data.Load(path);

            // The extension text is removed from each name, which is then sorted by its last digit
            // run; names without digits sort as 0, e.g. "H100", "H60", "Deckel" become "Deckel",
            // "H60", "H100".
            TopTypes.Add(diameter, data.Files.Select(x => x.Name.Replace(x.Extension, ""))
                                              .OrderBy(s => Regex.Matches(s, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).LastOrDefault())
                                              .ToList());

            return TopTypes[diameter];
        }

        public Re2File GetRe2File(string diameter, string type)
        {
            // Built and cached once per diameter from Path combined with the diameter name; an
            // unknown type returns null.
            if (!Re2Directories.ContainsKey(diameter))
            {
                Re2Directory re2Directory = new Re2Directory(1000d);
                re2Directory.Load(System.IO.Path.Combine(Path, diameter));
                Re2Directories.Add(diameter, re2Directory);
            }

            var dir = Re2Directories[diameter];

            if (!dir.Re2Files.ContainsKey(type))
            {
                return null;
            }

            return dir.Re2Files[type];
        }

        private Dictionary<string, List<string>> TopTypes { get; set; } = new Dictionary<string, List<string>>();

        private Dictionary<string, Re2Directory> Re2Directories { get; set; } = new Dictionary<string, Re2Directory>();
    }
}
