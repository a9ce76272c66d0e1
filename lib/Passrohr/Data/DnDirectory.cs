/*
 * Turns the numbered subfolders of the pipe directory into DN entries, sorted by their numeric
 * folder name.
 */
using BrideBex.Common.Data;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Passrohr.Data
{
    public class DnDirectory : DirectoryData
    {
        /// <summary>
        /// Starts with one empty DN, which Loaded clears and replaces.
        /// </summary>
        public ObservableCollection<DN> DNs { get; set; } = new ObservableCollection<DN>()
        {
            new Passrohr.Data.DN()
        };

        public override void Loaded()
        {
            DNs.Clear();
            // Each folder name must parse as an integer or int.Parse throws; folder 150 gives Text
            // "DN 150" and Diameter 150.
            Directories
                .OrderBy(x => int.Parse(x.Name))
                .ToList()
                .ForEach(x => DNs.Add(
                        new DN()
                        {
                            Text = $"DN {x.Name}",
                            Diameter = int.Parse(System.IO.Path.GetFileNameWithoutExtension(x.FullName))
                        }));
        }
    }
}
