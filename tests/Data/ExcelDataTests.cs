/*
 * Loads the sample CENTUB catalogue into the static ExcelData singleton and checks the lookups
 * built on it. These cover base, construction and top drawings, cover rings, limit tables, seals,
 * sleeves, anchor positions and inner diameters. Each test calls Catalogue.Load first because the
 * data is shared static state. Tests that change files work on a copy in a temporary folder, so
 * the shared sample stays intact. Password-protected loading needs SetPassword before Load and a
 * reset in finally.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Common.Data;
using Common.Data.Base;
using Common.Data.Extensions;
using Common.ManholeUtil;
using Xunit;

namespace ManholeConfigurator.Tests.Data
{
    public class ExcelDataTests
    {
        [Fact]
        public void LoadsThePlantCatalogueAndAnswersItsLookups()
        {
            // Load returns the folder it read: the root, then the type folder, then the plant.
            string path = Catalogue.Load();

            Assert.Equal(Path.Combine(Catalogue.Root, "CENTUB", Catalogue.Plant), path);
            Assert.Equal(new[] { Catalogue.Plant }, ExcelData.ManufacturingPlants);
            Assert.Equal(new[] { "DN800", "DN1000" }, ExcelData.Base.DNs);
            Assert.Equal(60, ExcelData.Base.GetRe2File("1000", "DN1000-120-800").SleeveHeightTop);
            Assert.Equal(new[] { 350, 500, 1000 }, ExcelData.Construction.GetHeights("1000"));
            Assert.Equal(new[] { "DN1000-H150-RIKO", "DN1000-H600" }, ExcelData.TopDirectoryData.Top.GetTypes("1000"));
            Assert.Equal(new[] { "DN625-H60", "DN625-H80" }, TopExtension.GetCoverRingTypes("DN1000-H600"));
            // With the flag false the PVC limits list 160 and 200; with it true only 160 is
            // listed, as LimitTables shows.
            Assert.Equal(new[] { 160, 200 }, GrenzwertExtension.GetDiameters("DN1000-120-800", "PVC", false));
            Assert.Equal(0.25, GrenzwertExtension.GetAltitudeLimit("DN1000-120-800", "160"));
            // The pipe name is the receiver of this extension; seal K at 160 gives an inner
            // diameter of 152.
            Assert.Equal(152, "PVC".GetInletData("K", 160).InnerDiameter);
            Assert.Equal(10, ExcelData.SealsDirectory.GetSeal("D160").MaxPoint.X);
            Assert.Equal(new[] { 160, 200 }, ExcelData.Muffen.GetDns("PVC").OrderBy(d => d));
            Assert.Equal(560, AnchorPositionExtension.GetAnchorPosition("Boden", "DN1000-120-800", "radius"));
            // The lower-case pvc still finds the PVC entry.
            Assert.Equal("SF-PVC", ExcelData.Instance.PrimaData.GetSchachtfutter("pvc"));
            // A listed pipe and DN give the catalogue value, 184.6 for PVC 200; as later asserts
            // show, unlisted pairs return the DN itself.
            Assert.Equal(184.6, ExcelDataExtension.GetInnerDiameter("PVC", 200));
        }

        [Fact]
        public void BaseAndConstructionDrawings()
        {
            Catalogue.Load();

            // Types sort by wall thickness first, then by height.
            Assert.Equal(new[] { "DN1000-90-1000", "DN1000-120-800" }, ExcelData.Base.GetTypes("1000"));
            // An unknown DN gives an empty list, not null.
            Assert.Empty(ExcelData.Base.GetTypes("1500"));
            using (var temp = new TempFolder())
            {
                // A name without numbers sorts as 0.
                temp.Write(Path.Combine("1000", "DN1000-120-800.re2"), "re2");
                temp.Write(Path.Combine("1000", "Liesmich.txt"), "");
                // A fresh BaseData over the temporary folder is independent of the shared
                // catalogue, and both files become types named without their extension.
                var bases = new BaseData();
                bases.Load(ManholeType.CENTUB, temp.Path);
                Assert.Equal(new[] { "Liesmich", "DN1000-120-800" }, bases.GetTypes("1000"));
            }
            var drawing = ExcelData.Base.GetRe2File("1000", "DN1000-120-800");
            Assert.Equal((-200.0, 30.0), (drawing.MinPoint.Y, drawing.SleeveHeightBottom));
            Assert.Null(ExcelData.Base.GetRe2File("1000", "DN1000-1-1"));
            Assert.Null(ExcelData.Base.GetRe2File("1500", "DN1500-1-1"));
            // An unknown type, an unknown DN and an empty DN all give null.
            Assert.Null(ExcelData.Base.GetRe2File("", "DN1000-120-800"));

            Assert.Equal(new[] { "DN1000-1000", "DN1000-500", "DN1000-350 Ruhepodest" }, ExcelData.Construction.GetTypes("1000"));
            Assert.Equal(540, ExcelData.Construction.GetRe2File("1000", "DN1000-500").MaxPoint.Y);
            // The Ruhepodest type has no plain drawing; its parts come from the separate accessor
            // below, which takes the diameter as a number.
            Assert.Null(ExcelData.Construction.GetRe2File("1000", "DN1000-350 Ruhepodest"));
            var platform = ExcelData.Construction.GetRuhepodestRe2File(1000, "DN1000-350 Ruhepodest");
            Assert.Equal((150.0, 350.0), (platform._150.MaxPoint.Y, platform._350.MaxPoint.Y));
            // The lid comes back as a path into the type's Deckel folder.
            Assert.EndsWith(Path.Combine("DN1000-350 Ruhepodest", "Deckel", "RuhePodestDeckel.bin"), platform.RuhepodestDeckelPath);
        }

        [Fact]
        public void TopsAndTheirCoverRings()
        {
            Catalogue.Load();

            Assert.Equal(600, ExcelData.TopDirectoryData.Top.GetRe2File("1000", "DN1000-H600").MaxPoint.Y);
            // Every RIKO top shares the first RIKO row.
            Assert.Equal(new[] { "DN625-H100", "DN625-H80" }, TopExtension.GetCoverRingTypes("DN1000-H600-RIKO"));
            var rings = TopExtension.GetCoverRingHeights("DN1000-H600", 1000).ToList();
            // Rings come back as (diameter, height) pairs: 625 by 60 and 625 by 80.
            Assert.Equal(new[] { (625, 60), (625, 80) }, rings.Select(r => (r.Diameter, r.Height)));
            Assert.Empty(TopExtension.GetCoverRingTypes("DN800-H600"));
            // An empty top type yields no rings.
            Assert.Empty(TopExtension.GetCoverRingHeights("", 1000));
        }

        [Fact]
        public void LimitTables()
        {
            Catalogue.Load();

            // With the flag true, PE lists only 110 and PVC only 160.
            Assert.Equal(new[] { 110, 160 }, GrenzwertExtension.GetDiameters("DN1000-120-800", "PE", true).Concat(GrenzwertExtension.GetDiameters("DN1000-120-800", "PVC", true)));
            // An unlisted pipe or base gives an empty list.
            Assert.Empty(GrenzwertExtension.GetDiameters("DN1000-120-800", "GFK", false));
            Assert.Empty(GrenzwertExtension.GetDiameters("DN2000-1-1", "PVC", false));
            // An unlisted diameter falls back to the first entry, an unknown base gives 0.
            Assert.Equal(0.25, GrenzwertExtension.GetAltitudeLimit("DN1000-120-800", "999"));
            Assert.Equal(0.3, GrenzwertExtension.GetAltitudeLimit("DN1000-120-800", "200"));
            Assert.Equal(0, GrenzwertExtension.GetAltitudeLimit("DN2000-1-1", "160"));
            Assert.Equal(50, GrenzwertExtension.GetBanquetBisOK("DN1000-120-800"));
            Assert.Equal(0, GrenzwertExtension.GetBanquetBisOK("DN2000-1-1"));
            // The inlet table allows 8 where the outlet table allows 5.
            Assert.Equal((5.0, 8.0), (GrenzwertExtension.GetGradientLimit("DN1000-120-800", "160", false), GrenzwertExtension.GetGradientLimit("DN1000-120-800", "160", true)));
            // Unlike the altitude limit, an unlisted or empty diameter gives 0 with no fallback.
            Assert.Equal(0, GrenzwertExtension.GetGradientLimit("DN1000-120-800", "250", false));
            Assert.Equal(0, GrenzwertExtension.GetGradientLimit("DN1000-120-800", "", false));
            // Diameter 1000 with wall 120, between pipes 160 and 200, gives 35; any unmatched
            // value gives 0.
            Assert.Equal(35, GrenzwertExtension.GetAngleBetween(1000, 120, "160", "200"));
            Assert.Equal(0, GrenzwertExtension.GetAngleBetween(1200, 120, "160", "200"));
            Assert.Equal(0, GrenzwertExtension.GetAngleBetween(1000, 120, "250", "200"));
            // Only the 120-wall base has Stahlkernhöhe entries; the 90-wall base has none.
            Assert.Equal(new[] { 100, 200 }, "DN1000-120-800".GetStahlkernhoheDict());
            Assert.Empty("DN1000-90-1000".GetStahlkernhoheDict());
        }

        [Fact]
        public void GradientOfInletsFallsBackToTheOutletTable()
        {
            using (var temp = new TempFolder())
            {
                // Working on a copy keeps the shared sample intact while the inlet table is
                // deleted.
                Catalogue.CopyTo(temp.Path);
                File.Delete(Path.Combine(temp.Path, "CENTUB", Catalogue.Plant, "Grenzwerte", "Anschlussgefälle_maxZulauf.CSV"));
                Catalogue.Load(root: temp.Path);
                // Without the inlet file, the inlet request returns the outlet value 5 instead of
                // 8.
                Assert.Equal(5, GrenzwertExtension.GetGradientLimit("DN1000-120-800", "160", true));
            }
        }

        [Fact]
        public void SealsSleevesAndAnchorPositions()
        {
            Catalogue.Load();

            // Each pipe appears once.
            Assert.Equal(new[] { "PVC", "PE" }, ConstructionSealExtension.GetUniquePipes());
            Assert.Equal(new[] { "K" }, ConstructionSealExtension.GetUniqueSeals("PVC"));
            Assert.Equal(new[] { 160, 200 }, ConstructionSealExtension.GetUniqueDiameters("PVC", "K"));
            // A diameter without a seal gives null.
            Assert.Null("PVC".GetInletData("K", 250));
            Assert.Equal("D200", ExcelData.SealsDirectory.SealsPerPipe.First().Seals[200]);
            // Asking for an unlisted seal throws FileNotFoundException rather than returning null.
            Assert.Throws<FileNotFoundException>(() => ExcelData.SealsDirectory.GetSeal("D999"));

            // The sleeve folders come back sorted, PE before PVC.
            Assert.Equal(new[] { "PE", "PVC" }, ExcelData.Muffen.GetUniqueSleeves());
            Assert.Empty(ExcelData.Muffen.GetDns("GFK"));
            Assert.Equal(200, ExcelData.Muffen.GetSleeveFile("PVC", "200").MaxPoint.X);
            Assert.Throws<FileNotFoundException>(() => ExcelData.Muffen.GetSleeveFile("GFK", "200"));
            // The DN must be the bare number: both DN200 and the unlisted 250 throw.
            Assert.Throws<FileNotFoundException>(() => ExcelData.Muffen.GetSleeveFile("PVC", "DN200"));
            Assert.Throws<FileNotFoundException>(() => ExcelData.Muffen.GetSleeveFile("PVC", "250"));
            using (var temp = new TempFolder())
            {
                // The number is listed, but no file name starts with "200.".
                temp.Write(Path.Combine("PVC", "0200.re2"), "re2");
                // Loaded from the temporary folder, this lookup is independent of the shared
                // sleeves.
                var sleeves = new BaseSleeveDirectoryData();
                sleeves.Load(temp.Path);
                Assert.Throws<FileNotFoundException>(() => sleeves.GetSleeveFile("PVC", "200"));
            }

            // The value -1 marks an unknown part, an unknown base or an unknown column.
            Assert.Equal(-1, AnchorPositionExtension.GetAnchorPosition("Deckel", "DN1000-120-800", "radius"));
            Assert.Equal(-1, AnchorPositionExtension.GetAnchorPosition("Boden", "DN2000-1-1", "radius"));
            Assert.Equal(-1, AnchorPositionExtension.GetAnchorPosition("Boden", "DN1000-120-800", "tiefe"));
            // An unlisted pipe gives null.
            Assert.Null(ExcelData.Instance.PrimaData.GetSchachtfutter("GFK"));
            Assert.Equal(250, ExcelDataExtension.GetInnerDiameter("PVC", 250));
            Assert.Equal(200, ExcelDataExtension.GetInnerDiameter("GFK", 200));
        }

        [Fact]
        public void SleeveComparerOrdersByPrefixThenNumber()
        {
            // The comparer orders by the letter prefix, then by the number as a value: DN9
            // precedes DN10, 12.5 precedes 110, and the PVC prefix sorts after PE.
            var names = new[] { "PE160", "PVC 110", "PE110", "DN10", "DN9", "PE12.5" }.ToList();
            names.Sort(new SleeveComparer());
            Assert.Equal(new[] { "DN9", "DN10", "PE12.5", "PE110", "PE160", "PVC 110" }, names);
        }

        [Fact]
        public async Task EncryptedCatalogueLoadsWithThePassword()
        {
            using (var temp = new TempFolder())
            {
                Catalogue.CopyTo(temp.Path);
                // Only the copy is encrypted, so the shared sample stays plain for other tests.
                await Catalogue.EncryptTables(temp.Path, "catalogue");
                try
                {
                    // The password must be set before Load, which reads the encrypted tables.
                    ExcelData.SetPassword("catalogue");
                    Catalogue.Load(root: temp.Path);
                    Assert.Equal(new[] { 160, 200 }, GrenzwertExtension.GetDiameters("DN1000-120-800", "PVC", false));
                    Assert.Equal("SF-PE", ExcelData.Instance.PrimaData.GetSchachtfutter("PE"));
                    Assert.Equal("2.1 Schachtboden", ExcelData.RubrikDirectory.RubrikPerArticle.First().Rubrik);
                }
                finally
                {
                    // Clearing the password lets the following tests load the plain catalogue.
                    ExcelData.SetPassword(null);
                }
            }
        }
    }
}
