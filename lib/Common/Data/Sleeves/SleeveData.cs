/*
 * Lists a folder's top-level files and keeps each distinct file name, without its extension,
 * parsed as an int in Pipes. For example, 200.csv and 200.re2 both yield 200, while a non-numeric
 * name makes int.Parse throw.
 */
using BrideBex.Common.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Common.Data.Sleeves
{
    public sealed class SleeveData : DirectoryFilesData
    {
        public override void Loaded()
        {
            Pipes = Files.Select(x => Path.GetFileNameWithoutExtension(x.FullName)).Select(int.Parse).Distinct().ToList();
        }

        public IEnumerable<int> Pipes { get; set; } = new List<int>();

        public SleeveData() : base("*", SearchOption.TopDirectoryOnly)
        {

        }
    }
}
