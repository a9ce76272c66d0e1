/*
 * Gives each test its own uniquely named scratch folder under the temp path, used by the export
 * and settings tests for the files they write and read back.
 */
using System;
using System.IO;

namespace ManholeConfigurator.Tests
{
    /// <summary>A fresh folder under the temp path, deleted on Dispose.</summary>
    public sealed class TempFolder : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mc-tests-" + Guid.NewGuid().ToString("N"));

        public TempFolder() => Directory.CreateDirectory(Path);

        public string Write(string name, params string[] lines)
        {
            string file = System.IO.Path.Combine(Path, name);
            // Parent folders are created first, so names with subfolders such as the settings file
            // path can be written.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// The delete is recursive, so everything written through Write is removed along with the
        /// folder.
        /// </summary>
        public void Dispose() => Directory.Delete(Path, true);
    }
}
