/*
 * Checks the attribute-driven CSV mapping two ways. CsvReader reads asynchronously and forgives
 * bad numbers, while CsvData loads synchronously, rejects bad cells, and exports and re-reads its
 * rows. The row classes above map plain columns, enum spellings, repeated column groups, a nested
 * part, alternative columns and numeric headers. ReaderTable feeds several tests and is also the
 * plaintext that the encryption test must restore. The password test sets the shared static
 * CsvDataHelper.Password and clears it in a finally block, so later tests read plain files.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BrideBex.Common.Data;
using BrideBex.Common.Data.Attributes;
using BrideBex.Common.Data.Exceptions;
using BrideBex.Common.Data.Reader;
using Xunit;

namespace ManholeConfigurator.Tests.Common
{
    public enum Shape { [CsvEnumString("rund")] Round, [CsvEnumString("eckig")] Square }

    public class Child
    {
        [CsvHeader("Name")] public string Name { get; set; }
        [CsvHeader("Age")] public int Age { get; set; }
    }

    public class IdPart
    {
        [CsvHeader("Id")] public int Id { get; set; }
    }

    public class ReaderRow
    {
        [CsvHeader("Id")] public int Id { get; set; }
        [CsvHeader("Shape")] public Shape Shape { get; set; }
        [CsvHeader("Factor")] public double Factor { get; set; }
        [CsvHeaderList(typeof(Child))] public List<Child> Children { get; set; }
        [CsvHeaderSubType] public IdPart Part { get; set; }
        [CsvHeaderMultiple("Alt")] public string Alt { get; set; }
        [CsvHeaderDictionary] public Dictionary<int, string> Sizes { get; set; }
    }

    public class GroupRow
    {
        [CsvHeader("Pipe")] public string Pipe { get; set; }
        [CsvHeaderGroup(new[] { "Note" })] public Dictionary<int, double> Values { get; set; }
    }

    public class TypedRow
    {
        [CsvHeader("Shape")] public Shape Shape { get; set; }
        [CsvHeader("Count", true)] public int? Count { get; set; }
        [CsvHeader("Weight", true)] public decimal? Weight { get; set; }
    }

    public class CsvTests
    {
        /// <summary>
        /// ReadCsv(1) skips the first line, a title. The empty header cell ends the plain columns,
        /// the Name;Age pairs form the children list, the two Alt columns compete, 800 and 1000
        /// become dictionary keys, and the blank line between rows is passed over.
        /// </summary>
        static readonly string[] ReaderTable =
        {
            "written by hand",
            "Id;Shape;Factor;;Name;Age;Name;Age;Alt;Alt;800;1000",
            "1;rund;1.5;;Anna;30;Ben;40;;second;A800;A1000",
            "",
            "2;1;x;;Carl;50;;;first;;;B1000",
        };

        static async Task<List<ReaderRow>> Read(string file)
        {
            // The rows are materialised with ToList before the using block disposes the reader.
            using (var reader = new CsvReader<ReaderRow>(file))
                return (await reader.ReadCsv(1)).ToList();
        }

        [Fact]
        public async Task ReadCsvFillsEveryKindOfColumn()
        {
            using (var temp = new TempFolder())
            {
                var rows = await Read(temp.Write("t.csv", ReaderTable));

                Assert.Equal(2, rows.Count);
                var first = rows[0];
                // Row 1 yields Id 1, the spelling "rund" maps to Round through its CsvEnumString,
                // and 1.5 parses as the factor.
                Assert.Equal((1, Shape.Round, 1.5), (first.Id, first.Shape, first.Factor));
                Assert.Equal(new[] { "Anna:30", "Ben:40" }, first.Children.Select(c => $"{c.Name}:{c.Age}"));
                Assert.Equal(1, first.Part.Id);
                // Of the two Alt cells only the second is filled, so it supplies the value.
                Assert.Equal("second", first.Alt);
                Assert.Equal(new Dictionary<int, string> { [800] = "A800", [1000] = "A1000" }, first.Sizes);

                var second = rows[1];
                // An integer picks the enum member, a bad double reads as 0, an empty group adds no child.
                Assert.Equal((Shape.Square, 0.0), (second.Shape, second.Factor));
                Assert.Single(second.Children);
                Assert.Equal("first", second.Alt);
                // The empty 800 cell is left out of the dictionary rather than stored as an empty
                // string.
                Assert.Equal(new Dictionary<int, string> { [1000] = "B1000" }, second.Sizes);
            }
        }

        [Fact]
        public async Task ReadCsvWithoutHeaderThrowsAndMissingFileIsReported()
        {
            using (var temp = new TempFolder())
            {
                // Once the single line is skipped as a title, no header is left.
                string file = temp.Write("t.csv", "only a title");
                using (var reader = new CsvReader<ReaderRow>(file))
                    await Assert.ThrowsAsync<NoHeaderException>(() => reader.ReadCsv(1));
                // The constructor already reports a missing file, before any read.
                Assert.Throws<FileNotFoundException>(() => new CsvReader<ReaderRow>(Path.Combine(temp.Path, "none.csv")));
            }
        }

        [Fact]
        public void LoadDataGroupsTheFreeColumnsAndExportReadsBack()
        {
            using (var temp = new TempFolder())
            {
                // This uses a comma separator and skips one title line. The group collects the
                // numeric columns 100 and 200, while the listed Note column stays out of it.
                var table = new CsvData<GroupRow>(',', 1);
                table.LoadData(temp.Write("g.csv", "title", "Pipe,Note,100,200", "PVC,x,1.5,2.5", "PE,y,3,4"));

                Assert.Equal(new[] { "PVC", "PE" }, table.Data.Select(r => r.Pipe));
                Assert.Equal(new Dictionary<int, double> { [100] = 1.5, [200] = 2.5 }, table.Data.First().Values);

                string exported = Path.Combine(temp.Path, "out.csv");
                table.Export(exported);
                var back = new CsvData<GroupRow>(',', 1);
                // Reading back with the same skip of one still yields both rows, so the export
                // keeps a line ahead of the header.
                back.LoadData(exported);
                Assert.Equal(new[] { "PVC", "PE" }, back.Data.Select(r => r.Pipe));
                Assert.Equal(new Dictionary<int, double> { [100] = 3, [200] = 4 }, back.Data.Last().Values);

                // Without a load every mapped column is written.
                new CsvData<IdPart> { Data = new[] { new IdPart { Id = 3 } } }.Export(exported);
                var ids = new CsvData<IdPart>();
                ids.LoadData(exported);
                Assert.Equal(3, ids.Data.Single().Id);
            }
        }

        [Fact]
        public void LoadDataRejectsAnEmptyRequiredCellAndABadNumber()
        {
            using (var temp = new TempFolder())
            {
                // The semicolon files load under the default constructor, and an empty Pipe cell
                // fails with InvalidCastException.
                Assert.Throws<System.InvalidCastException>(() => new CsvData<GroupRow>().LoadData(temp.Write("a.csv", "Pipe;100", ";1")));
                // CsvReader turns a bad double into 0, but CsvData throws
                // InvalidCellValueException for the text x in an int column.
                Assert.Throws<InvalidCellValueException>(() => new CsvData<IdPart>().LoadData(temp.Write("b.csv", "Id", "1", "x")));
                Assert.Throws<FileNotFoundException>(() => new CsvData<IdPart>().LoadData(Path.Combine(temp.Path, "none.csv")));
            }
        }

        [Fact]
        public void LoadDataReadsEnumNumbersAndNullableNumbers()
        {
            using (var temp = new TempFolder())
            {
                var table = new CsvData<TypedRow>();
                // The number 1 selects Square by position, and the empty cells of the two optional
                // columns become null rather than failing.
                table.LoadData(temp.Write("t.csv", "Shape;Count;Weight", "1;5;12", "eckig;;"));
                Assert.Equal(new[] { (Shape.Square, (int?)5, (decimal?)12), (Shape.Square, null, null) }, table.Data.Select(r => (r.Shape, r.Count, r.Weight)));
            }
        }

        [Fact]
        public void LoadStreamReadsTheContent()
        {
            var table = new StreamableCsvData<IdPart>(',');
            // With no skip, the first line is the header; the Other column is ignored and the
            // blank line produces no row.
            table.LoadStream(new MemoryStream(Encoding.UTF8.GetBytes("Other,Id\nx,7\n\ny,8\n")));
            Assert.Equal(new[] { 7, 8 }, table.Data.Select(r => r.Id));
        }

        [Fact]
        public async Task EncryptedTableReadsWithThePasswordAndDecryptsBack()
        {
            using (var temp = new TempFolder())
            {
                string file = temp.Write("t.csv", ReaderTable);
                // Encryption rewrites the file in place, so its plaintext cell values disappear.
                await new CsvEncrypter(file).Encrypt("secret");
                Assert.DoesNotContain("Anna", File.ReadAllText(file));
                try
                {
                    using (var reader = new CsvReader<ReaderRow>(file))
                    {
                        // Each reader takes its own password, separate from the static one that
                        // CsvData uses below.
                        reader.SetPassword("secret");
                        Assert.Equal(new[] { 1, 2 }, (await reader.ReadCsv(1)).Select(r => r.Id));
                    }
                    // CsvData reads through the shared static password, which the finally block
                    // clears again.
                    CsvDataHelper.Password = "secret";
                    var table = new CsvData<IdPart>(skip: 1);
                    table.LoadData(file);
                    Assert.Equal(new[] { 1, 2 }, table.Data.Select(r => r.Id));
                    // Export encrypts like the table it was read from.
                    string exported = Path.Combine(temp.Path, "out.csv");
                    table.Export(exported);
                    table.LoadData(exported);
                    Assert.Equal(new[] { 1, 2 }, table.Data.Select(r => r.Id));

                    CsvDataHelper.Password = "wrong";
                    // A wrong password makes the load fail with CryptographicException instead of
                    // yielding garbage rows.
                    Assert.Throws<CryptographicException>(() => new CsvData<IdPart>(skip: 1).LoadData(file));
                }
                finally
                {
                    CsvDataHelper.Password = null;
                }
                // The failed decrypt leaves the file intact, so the right password still restores
                // the original lines exactly.
                await Assert.ThrowsAsync<CryptographicException>(() => new CsvEncrypter(file).Decrypt("wrong"));
                await new CsvEncrypter(file).Decrypt("secret");
                Assert.Equal(ReaderTable, File.ReadAllLines(file));
            }
        }
    }
}
