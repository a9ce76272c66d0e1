/*
 * Checks that folder and file listings mirror the disk at each Load call, replacing what they held
 * before. It also checks that a missing folder throws DirectoryNotFoundException from each entry
 * point.
 */
using System.IO;
using System.Linq;
using BrideBex.Common.Data;
using BrideBex.Common.Data.Reader;
using Xunit;

namespace ManholeConfigurator.Tests.Common
{
    public class DirectoryTests
    {
        [Fact]
        public void ListingsFollowTheDisk()
        {
            using (var temp = new TempFolder())
            {
                temp.Write("a.csv", "x");
                temp.Write("b.re2", "x");
                temp.Write("sub/c.csv", "x");

                // The default search covers the top level only, so neither sub/c.csv nor the .re2
                // file is kept.
                var files = new DirectoryFilesData("*.csv");
                files.Load(temp.Path);
                var kept = files.Files.Single();
                Assert.Equal("a.csv", kept.Name);

                temp.Write("d.csv", "x");
                File.Delete(Path.Combine(temp.Path, "a.csv"));
                // Reloading replaces the list: the deleted a.csv vanishes and d.csv appears.
                files.Load(temp.Path);
                Assert.Equal(new[] { "d.csv" }, files.Files.Select(f => f.Name));

                var recursive = new DirectoryFilesData("*.csv", SearchOption.AllDirectories);
                recursive.Load(temp.Path);
                // Searching all folders finds d.csv and sub/c.csv.
                Assert.Equal(2, recursive.Files.Count);

                var folders = new DirectoryData();
                folders.Load(temp.Path);
                Directory.CreateDirectory(Path.Combine(temp.Path, "e"));
                folders.Load(temp.Path);
                // The names are sorted before comparing, since the test does not rely on listing
                // order.
                Assert.Equal(new[] { "e", "sub" }, folders.Directories.Select(d => d.Name).OrderBy(n => n));
                Directory.Delete(Path.Combine(temp.Path, "sub"), true);
                folders.Load(temp.Path);
                Assert.Equal(new[] { "e" }, folders.Directories.Select(d => d.Name));

                // The reader takes the folder at construction, and its queries look only at the
                // top level, so sub/c.csv is absent.
                using (var reader = new DirectoryReader(temp.Path))
                {
                    Assert.Equal(new[] { "d.csv" }, reader.GetCsvFiles().Select(f => f.Name));
                    Assert.Equal(new[] { "b.re2" }, reader.GetRe2Files().Select(f => f.Name));
                    Assert.Equal(new[] { "e" }, reader.GetDirectories().Select(d => d.Name));
                }
            }
        }

        [Fact]
        public void MissingFolderThrows()
        {
            string missing = Path.Combine(Path.GetTempPath(), "no-such-folder-here");
            Assert.Throws<DirectoryNotFoundException>(() => new DirectoryData().Load(missing));
            Assert.Throws<DirectoryNotFoundException>(() => new DirectoryFilesData().Load(missing));
            // The reader checks the folder in its constructor, so the failure comes before any
            // query.
            Assert.Throws<DirectoryNotFoundException>(() => new DirectoryReader(missing));
        }
    }
}
