using Common.Data.Common;
using Common.Data.Sleeves;
using Common.ManholeUtil;
using BrideBex.Common.Data;
using BrideBex.Common.Data.CadFiles;

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Common.Data.Base
{
    /// <summary>
    /// Directory-backed store of base parts per nominal size, with per-size caches of type names
    /// and drawing directories that are reset on every reload.
    /// </summary>
    public class BaseData : DirectoryData, INotifyPropertyChanged
    {
        private ManholeType ManholeType { get; set; }

        /// <summary>
        /// Hides the base Load so the manhole type is stored first; GetRe2File reads it later to
        /// pick the directory setting.
        /// </summary>
        public new void Load(ManholeType manholeType, string path)
        {
            ManholeType = manholeType;
            Load(path);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Both caches are cleared here so nothing built from the previous folder survives a
        /// reload; then bindings are told DNs may have changed.
        /// </summary>
        public override void Loaded()
        {
            BaseTypes.Clear();
            Re2Directories.Clear();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DNs)));
        }

        // Start: DN
        public IEnumerable<string> DNs => Directories.Select(x => x.Name).OrderBy(s => int.Parse(Regex.Match(s, @"\d+$").Value)).Select(s => $"DN{s}");
        // End: DN

        // Start: Types
        private Dictionary<string, List<string>> BaseTypes { get; set; } = new Dictionary<string, List<string>>();
        /// <summary>
        /// Returns cached type names for a size folder, loading and sorting them on first request.
        /// An unknown size gives an empty sequence and is not cached.
        /// </summary>
        public IEnumerable<string> GetTypes(string diameter)
        {
            if (BaseTypes.ContainsKey(diameter)) return BaseTypes[diameter];
            string directory = Directories.Where(x => x.Name == diameter).Select(x => x.FullName).FirstOrDefault();
            if (directory == null) return Enumerable.Empty<string>();
            DirectoryFilesData filesData = new DirectoryFilesData("*", SearchOption.TopDirectoryOnly);
            filesData.Load(directory);
            // Sorts by the second number in the name, then by the last number (0 if there is
            // none).
            BaseTypes.Add(diameter,
                filesData.Files.Select(x => System.IO.Path.GetFileNameWithoutExtension(x.Name))
                    // to specify first the first order criteria d.h erste Sortierung nach dem erste kriteria aus dem Klammern 
                    .OrderBy(s => Regex.Matches(s, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).ElementAtOrDefault(1))
                    // and to apilly the secend order criteria anwenden auf das erste kriteria also doppelt sortieren
                    .ThenBy(s => Regex.Matches(s, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).LastOrDefault())
                    .ToList());
            return BaseTypes[diameter];
        }
        // End: Types

        // Start: Re2Directory
        private Dictionary<string, Re2Directory> Re2Directories { get; set; } = new Dictionary<string, Re2Directory>();
        /// <summary>
        /// Returns null for empty arguments, a missing base path, a missing folder or an unknown
        /// type; only a folder that exists is cached.
        /// </summary>
        public Re2File GetRe2File(string diameter, string type)
        {
            if (string.IsNullOrEmpty(diameter) || string.IsNullOrEmpty(type)) return null;

            if (!Re2Directories.ContainsKey(diameter))
            {
                // CENTUB_DURCHLAUFSCHACHT bases load with the setting 1, all other types with 1000.
                var re2Directory = new Re2Directory(1000);
                if (ManholeType == ManholeType.CENTUB_DURCHLAUFSCHACHT)
                    re2Directory = new Re2Directory(1);

                if (string.IsNullOrEmpty(Path)) return null;
                var rePath = System.IO.Path.Combine(Path, diameter);
                if (!Directory.Exists(rePath)) return null;
                re2Directory.Load(rePath);
                Re2Directories.Add(diameter, re2Directory);
            }
            var directory = Re2Directories[diameter];
            if (!directory.Re2Files.ContainsKey(type)) return null;
            return directory.Re2Files[type];
        }
        // End: Re2Directory
    }
}
