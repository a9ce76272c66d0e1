/*
 * Serves the Schachtaufbau folder tree, which has one subfolder per diameter name, and caches
 * results per diameter. GetTypes lists a diameter folder's file names without extension, followed
 * by its subfolder names, each group sorted on its own; GetHeights takes the last number out of
 * each of those names. GetRe2File loads a diameter folder's re2 files once and returns one by
 * type, while GetRuhepodestRe2File builds fresh objects on each call. Loaded clears both caches,
 * so after a reload no entries from the earlier folder are served.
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

namespace Common.Data.Schachtaufbau
{

    /// <summary>
    /// Groups the two re2 files and the three Deckel bin paths that GetRuhepodestRe2File builds.
    /// </summary>
    public class RuhepodestFiles
    {
        public Re2File _150 { get; set; }
        public Re2File _350 { get; set; }

        public string RuhepodestDeckelPath { get; set; }
        public string RuhePodestDeckelStiftPath { get; set; }
        public string RuhePodestDeckelWinkelPath { get; set; }
    }

    public class ConstructionData : DirectoryData, INotifyPropertyChanged
    {
        public new event PropertyChangedEventHandler PropertyChanged;

        public override void Loaded()
        {
            Re2Directories.Clear();
            ConstructionTypes.Clear();
        }

        /// <summary>
        /// Results are cached per diameter name; a missing folder returns an empty sequence without
        /// caching it, so the next call searches the folder list again.
        /// </summary>
        public IEnumerable<string> GetTypes(string diameter)
        {
            if (ConstructionTypes.ContainsKey(diameter))
            {
                return ConstructionTypes[diameter];
            }

            var path = Directories.Where(x => x.Name == diameter).Select(x => x.FullName).FirstOrDefault();

            if (path == null)
            {
                return Enumerable.Empty<string>();
            }

            var files = new DirectoryFilesData("*", SearchOption.TopDirectoryOnly);
            files.Load(path);

            // Files are sorted as text, not as numbers, e.g. "1000", "250", "500" stay in that
            // order.
            ConstructionTypes.Add(diameter, files.Files.Select(x => System.IO.Path.GetFileNameWithoutExtension(x.Name)).OrderBy(x => x).ToList());



            var folders = new DirectoryData();
            folders.Load(path);

            // Subfolder names are appended after all file names, so a folder name never sorts in
            // among the files.
            ConstructionTypes[diameter].AddRange(folders.Directories.Select(x => x.Name).OrderBy(x => x).ToList());

            return ConstructionTypes[diameter];
        }

        public IEnumerable<int> GetHeights(string diameter)
        {
            // Takes the last digit run of each type name, e.g. "DN1000 H250" gives 250, and sorts
            // numerically; a name without digits makes Last throw InvalidOperationException, and a
            // run too large for int makes int.Parse throw.
            return GetTypes(diameter).Select(s => Regex.Matches(s, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).Last()).OrderBy(x => x);
        }

        /// <summary>
        /// The Re2Directory for a diameter is built and cached on first use from Path combined with
        /// the diameter name, with 1000d passed to its constructor; an unknown type returns null.
        /// </summary>
        public Re2File GetRe2File(string diameter, string type)
        {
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

        /// <summary>
        /// Nothing is cached; e.g. diameter 1000 and type "A" give Path/1000/A/150.re2 and
        /// Path/1000/A/Deckel/RuhePodestDeckel.bin.
        /// </summary>
        public RuhepodestFiles GetRuhepodestRe2File(int diameter, string type)
        {
            var directory = System.IO.Path.Combine(Path, diameter.ToString(), type);

            var deckelDirectory = System.IO.Path.Combine(directory, "Deckel");

            return new RuhepodestFiles
            {
                _150 = new Re2File(System.IO.Path.Combine(directory, "150.re2"), 1000d),
                _350 = new Re2File(System.IO.Path.Combine(directory, "350.re2"), 1000d),

                RuhepodestDeckelPath = System.IO.Path.Combine(deckelDirectory, "RuhePodestDeckel.bin"),
                RuhePodestDeckelStiftPath = System.IO.Path.Combine(deckelDirectory, "RuhePodestDeckelStift.bin"),
                RuhePodestDeckelWinkelPath = System.IO.Path.Combine(deckelDirectory, "RuhePodestDeckelWinkel.bin")
            };
        }

        /// <summary>
        /// Type lists per diameter name, filled by GetTypes and emptied by Loaded.
        /// </summary>
        private Dictionary<string, List<string>> ConstructionTypes { get; set; }
 = new Dictionary<string, List<string>>();

        /// <summary>
        /// Loaded re2 folders per diameter name, filled by GetRe2File and emptied by Loaded.
        /// </summary>
        private Dictionary<string, Re2Directory> Re2Directories { get; set; } = new Dictionary<string, Re2Directory>();
    }
}
