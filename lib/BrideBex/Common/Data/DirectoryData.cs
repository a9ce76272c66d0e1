/*
 * Keeps an observable list of a directory's immediate subdirectories in step with the disk: each
 * Load adds new ones, removes vanished ones and keeps existing entries, then calls the overridable
 * Loaded hook.
 */
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;

namespace BrideBex.Common.Data
{
    public class DirectoryData
    {
        public string Path { get; private set; }
        public virtual void Loaded() { }
        public void Load(string path)
        {
            Path = path;
            if (!Directory.Exists(path))
                throw new DirectoryNotFoundException($"Data directory {path} not found");
            var data = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly)
                .Select(x => new DirectoryInfo(x));
            // Intersect returns the existing instances from Directories, so the reference-based
            // Except below finds exactly the entries no longer on disk.
            var kept = Directories.Intersect(data, new DirectoryCompare()).ToList();
            var removed = Directories.Except(kept).ToList();
            var insert = data.Except(Directories, new DirectoryCompare()).ToList();
            foreach (var directory in removed)
            {
                if (Directories.Count > 0)
                    Directories.Remove(directory);

            }
            if (insert.Count() > 0)
            {
                insert.ToList().ForEach(x =>
                {
                    Directories.Add(x);
                });
            }
            Loaded();
        }
        public ObservableCollection<DirectoryInfo> Directories { get; set; }
        = new ObservableCollection<DirectoryInfo>();
    }
}
