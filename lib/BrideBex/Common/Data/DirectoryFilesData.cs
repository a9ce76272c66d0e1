/*
 * Mirrors the files matching a pattern in a directory into an observable collection, reconciling
 * by full path so that new files are added and vanished ones removed, then runs a synchronous and
 * an asynchronous Loaded hook.
 */
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System;

namespace BrideBex.Common.Data
{
    public class DirectoryFilesData
    {
        public virtual SearchOption SearchOption { get; private set; }
        public virtual string SearchPattern { get; set; } = "*";

        public ObservableCollection<FileInfo> Files { get; set; }
        = new ObservableCollection<FileInfo>();

        public DirectoryFilesData(string searchPattern = "*",
            SearchOption searchoption = SearchOption.TopDirectoryOnly)
        {
            SearchPattern = searchPattern;
            SearchOption = searchoption;
        }

        public void Load(string path)
        {
            if (!Directory.Exists(path))
                throw new DirectoryNotFoundException($"Data directory {path} not found");
            var data = Directory.GetFiles(path, SearchPattern, SearchOption).Select(x => new FileInfo(x));
            // Matching through FileCompare keeps unchanged files as the same FileInfo instances,
            // so observers of Files see only additions and removals.
            var kept = Files.Intersect(data, new FileCompare()).ToList();
            var removed = Files.Except(kept).ToList();
            var insert = data.Except(Files, new FileCompare()).ToList();
            foreach (var file in removed)
            {
                if (Files.Count > 0)
                    Files.Remove(file);

            }
            if (insert.Count() > 0)
            {
                insert.ToList().ForEach(x =>
                {
                    Files.Add(x);
                });
            }
            Loaded();
            // The async hook runs on a pool thread; Load returns without waiting for it or
            // observing its exceptions.
            _ = Task.Run(async () => { await Loaded(true); });
        }

        public virtual void Loaded() { }
        public virtual async Task Loaded(bool isAsync = true) { }
    }
}
