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
            DNs.Clear();
        }

        public IEnumerable<string> GetTypes(string diameter)
        {
            if (DNs.ContainsKey(diameter))
            {
                return DNs[diameter];
            }

            var path = Directories.Where(x => x.Name == diameter).Select(x => x.FullName).FirstOrDefault();

            if (path == null)
            {
                return Enumerable.Empty<string>();
            }

            var data = new DirectoryFilesData("*", SearchOption.TopDirectoryOnly);
            data.Load(path);

            DNs.Add(diameter, data.Files.Select(x => System.IO.Path.GetFileNameWithoutExtension(x.Name)).OrderBy(x => x).ToList());



            var data2 = new DirectoryData();
            data2.Load(path);

            DNs[diameter].AddRange(data2.Directories.Select(x => x.Name).OrderBy(x => x).ToList());

            return DNs[diameter];
        }

        public IEnumerable<int> GetHeights(string diameter)
        {
            return GetTypes(diameter).Select(s => Regex.Matches(s, @"\d+").Cast<Match>().Select(m => int.Parse(m.Value)).Last()).OrderBy(x => x);
        }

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

        public RuhepodestFiles GetRuhepodestRe2File(int diameter, string type)
        {
            var directory = System.IO.Path.Combine(Path, diameter.ToString(), type);

            var dir_deckel = System.IO.Path.Combine(directory, "Deckel");

            return new RuhepodestFiles
            {
                _150 = new Re2File(System.IO.Path.Combine(directory, "150.re2"), 1000d),
                _350 = new Re2File(System.IO.Path.Combine(directory, "350.re2"), 1000d),

                RuhepodestDeckelPath = System.IO.Path.Combine(dir_deckel, "RuhePodestDeckel.bin"),
                RuhePodestDeckelStiftPath = System.IO.Path.Combine(dir_deckel, "RuhePodestDeckelStift.bin"),
                RuhePodestDeckelWinkelPath = System.IO.Path.Combine(dir_deckel, "RuhePodestDeckelWinkel.bin")
            };
        }

        private Dictionary<string, List<string>> DNs { get; set; } = new Dictionary<string, List<string>>();

        private Dictionary<string, Re2Directory> Re2Directories { get; set; } = new Dictionary<string, Re2Directory>();
    }
}
