/*
 * Lists the files and the immediate subdirectories of one directory that is fixed at construction.
 * The constructor rejects a path that does not exist. GetCsvFiles and GetRe2Files pass fixed
 * patterns to GetFiles, which wraps each path it finds in a FileInfo, and
 * SearchOption.AllDirectories makes that search recurse.
 */
using BrideBex.Common.Data.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BrideBex.Common.Data.Reader
{
    public class DirectoryReader : IDisposable
    {
        private readonly string Path;

        private const string RE2_FILE = "*.re2";

        private const string CSV_FILE = "*.csv";

        public DirectoryReader(string path)
        {
            // The check runs only once, here, so a directory removed later makes the listing calls
            // throw instead.
            if (!Directory.Exists(path))
                throw new DirectoryNotFoundException($"Data directory {path} not found");
            Path = path;
        }

        #region IDisposeable

        /// <summary>
        /// Does nothing, because the reader holds only a path string.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion

        #region IDirectoryReader

        public IEnumerable<FileInfo> GetCsvFiles(
            SearchOption searchoption = SearchOption.TopDirectoryOnly)
        {
            return this.GetFiles(CSV_FILE, searchoption);
        }

        public IEnumerable<FileInfo> GetRe2Files(
            SearchOption searchoption = SearchOption.TopDirectoryOnly)
        {
            return this.GetFiles(RE2_FILE, searchoption);
        }

        public IEnumerable<FileInfo> GetFiles(string searchPattern = "*",
            SearchOption searchoption = SearchOption.TopDirectoryOnly)
        {
            // Directory.GetFiles runs at once, but the FileInfo objects are created lazily by
            // Select each time the result is enumerated.
            return Directory.GetFiles(Path, searchPattern, searchoption).Select(x => new FileInfo(x));
        }

        public IEnumerable<DirectoryInfo> GetDirectories()
        {
            // Returns only the direct subdirectories; unlike GetFiles, this method takes no search
            // option.
            return Directory.GetDirectories(Path).Select(x => new DirectoryInfo(x));
        }

        #endregion
    }
}
