/*
 * Reads the sample catalogue through the type-specific singletons and the plant client, then
 * checks their lookups. The singletons keep their loaded data and events as static state. Each
 * test therefore unsubscribes its counting handler in finally and resets any password its read
 * stored. Folder builds the path from the root, the type folder and the plant name, in that order.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Albelio.Data;
using Albelio.Data.Data;
using Common.ManholeUtil;
using Common.ManholeUtil.Exceptions;
using Durchlaufschacht.Data;
using ManufacturingPlantApi;
using ManufacturingPlantApi.Exceptions;
using Passrohr.Data;
using Passrohr.Data.Extensions;
using Xunit;

namespace ManholeConfigurator.Tests.Data
{
    public class CatalogueReadersTests
    {
        static string Folder(ManholeType type) => Path.Combine(Catalogue.Root, type.GetPath(), Catalogue.Plant);

        [Fact]
        public async Task AlbelioSpecificationsAreReadAndFiltered()
        {
            // The handler counts Updated events, so the test can assert that one read raises
            // exactly one.
            int updates = 0;
            Action count = () => updates++;
            AlbelioCsvData.Instance.Updated += count;
            try
            {
                // A null password reads the tables as plain text.
                await AlbelioCsvData.Instance.ReadFiles(Folder(ManholeType.ALBELIO), null);
            }
            finally
            {
                AlbelioCsvData.Instance.Updated -= count;
            }

            Assert.Equal(1, updates);
            Assert.Equal(3, AlbelioCsvData.Instance.GetSpecifications().Count());
            // Filtering by type and diameter 1000 leaves a single specification.
            var spec = AlbelioCsvData.Instance.GetSpecifications(AlbelioType.Typ2, 1000).Single();
            Assert.Equal(("AL-1000-2", 120, 160), (spec.Base.ArticleNumber, spec.Base.WallThickness, spec.Nw2));
            // The deltas are rounded to six places so that floating-point error doesn't break the
            // comparison.
            Assert.Equal(new[] { 0.0, 0.1 }, spec.Bundles.Select(b => Math.Round(b.AltitudeDelta, 6)));
            Assert.Equal(new[] { 160 }, AlbelioCsvData.Instance.GetNws(AlbelioType.Typ2, 1000, 1));
            Assert.Empty(AlbelioCsvData.Instance.GetNws(AlbelioType.Typ1, 1000, 1));
            Assert.Equal(2, AlbelioCsvData.Instance.GetBundleCount(AlbelioType.Typ2, 1000));
            Assert.Equal(1, AlbelioCsvData.Instance.GetBundleCount(AlbelioType.Typ1, 1000));
            // A type without specifications at this diameter counts 0 bundles instead of throwing.
            Assert.Equal(0, AlbelioCsvData.Instance.GetBundleCount(AlbelioType.Typ5, 1000));
        }

        [Fact]
        public async Task AlbelioReadsAnEncryptedTableWithItsPassword()
        {
            using (var temp = new TempFolder())
            {
                // Only the base table is copied and encrypted, and that table alone still yields
                // three specifications.
                File.Copy(Path.Combine(Folder(ManholeType.ALBELIO), "BaseTypes.csv"), Path.Combine(temp.Path, "BaseTypes.csv"));
                await Catalogue.EncryptTables(temp.Path, "albelio");
                try
                {
                    await AlbelioCsvData.Instance.ReadFiles(temp.Path, "albelio");
                    Assert.Equal(3, AlbelioCsvData.Instance.GetSpecifications().Count());
                }
                finally
                {
                    // Reading with a password leaves it in the shared static field, so it is
                    // cleared here.
                    BrideBex.Common.Data.CsvDataHelper.Password = null;
                }
            }
        }

        [Fact]
        public void DurchlaufschachtLimitsAreLoaded()
        {
            int invoked = 0;
            Action count = () => invoked++;
            DurchlaufschachtData.Instance.ExcelDataInvoked += count;
            try
            {
                // The through-manhole limits exist only under their own type folder, so loading
                // CENTUB throws FileNotFoundException.
                DurchlaufschachtData.Instance.Load(ManholeType.CENTUB_DURCHLAUFSCHACHT, Catalogue.Root, Catalogue.Plant);
                Assert.Throws<FileNotFoundException>(() => DurchlaufschachtData.Instance.Load(ManholeType.CENTUB, Catalogue.Root, Catalogue.Plant));
            }
            finally
            {
                DurchlaufschachtData.Instance.ExcelDataInvoked -= count;
            }

            // The failed load raised no event, so one successful load gives one invocation.
            Assert.Equal(1, invoked);
            var row = DurchlaufschachtData.Instance.Grenzwerte.Data.Single();
            Assert.Equal(("DN1000-120-1500", 15.0, 650.0, 0.5), (row.Type, row.MaxKnickwinkelEinlauf, row.MaxKnickabstandAuslauf, row.MinGradient));
        }

        [Fact]
        public async Task PlantIsFoundByPostalCodeAndManholeType()
        {
            var client = new ManufacturingPlantClient();
            // Before ReadData the client has no table and throws InvalidDataException.
            Assert.Throws<InvalidDataException>(() => client.GetManufacturingPlant(5200, ManholeType.CENTUB));

            await client.ReadData(Path.Combine(Catalogue.Root, "plz.csv"));

            Assert.Equal(ManufacturingPlant.CBP, client.GetManufacturingPlant(5200, ManholeType.CENTUB));
            // Postal code 3250 maps to different plants per manhole type: ALBELIO and CREMA go to
            // CBM, the others to CBP.
            Assert.Equal(ManufacturingPlant.CBM, client.GetManufacturingPlant(3250, ManholeType.ALBELIO));
            Assert.Equal(ManufacturingPlant.CBM, client.GetManufacturingPlant(3250, ManholeType.CREMA));
            Assert.Equal(ManufacturingPlant.CBP, client.GetManufacturingPlant(3250, ManholeType.CENTUB_DURCHLAUFSCHACHT));
            Assert.Equal(ManufacturingPlant.CBP, client.GetManufacturingPlant(3250, ManholeType.KANALROHR));
            // The exception carries the rejected postal code as text.
            Assert.Equal("1234", Assert.Throws<InvalidPostalCodeException>(() => client.GetManufacturingPlant(1234, ManholeType.CENTUB)).PostalCode);
            // A known postal code still fails for an UNKNOWN type.
            Assert.Throws<UnknownManholeTypeException>(() => client.GetManufacturingPlant(5200, ManholeType.UNKNOWN));
        }

        [Fact]
        public void PassrohrCatalogueGivesDnsLimitsAndDrawings()
        {
            int updates = 0;
            Action count = () => updates++;
            PassrohrData.Instance.Updated += count;
            try
            {
                // Load returns the pipe folder below the plant and raises Updated once.
                string path = PassrohrData.Load(ManholeType.KANALROHR, Catalogue.Root, Catalogue.Plant, "CENTUB Rohre");
                Assert.Equal(Path.Combine(Folder(ManholeType.KANALROHR), "CENTUB Rohre"), path);
                Assert.Equal(1, updates);

                Assert.Equal(new[] { "DN 300", "DN 400" }, PassrohrData.DNs.DNs.Select(d => d.Text));
                Assert.Equal((500, 3000, 10), (PipeLengthExtension.GetLength(300).MinLength, PipeLengthExtension.GetLength(300).MaxLength, PipeLengthExtension.GetLength(300).BellSpacing));
                // A DN without a length row yields null.
                Assert.Null(PipeLengthExtension.GetLength(500));
                Assert.Equal("CT-A0101-400", PassrohrData.GrenzwertData.ArticleNumbers.First(a => a.Rubrik == "A0101").Diameters[400]);
                // A diameter missing for an article leaves no key at all, not an empty value.
                Assert.False(PassrohrData.GrenzwertData.ArticleNumbers.First(a => a.Rubrik == "A0104").Diameters.ContainsKey(400));

                Assert.Equal(190, PassrohrData.GetRe2File(1, "300", FileType.BL_R).MaxPoint.X);
                Assert.Equal(120, PassrohrData.GetRe2File(1, "300", FileType.Glocke).MaxPoint.Y);
                Assert.Equal(100, PassrohrData.GetRe2File(1, "300", FileType.Spitze).MaxPoint.Y);
                Assert.Equal(20, PassrohrData.GetRe2File(1, "400", FileType.Dichtung).MaxPoint.Y);

                // Switching the pipe type raises Updated twice, taking the count from 1 to 3, and
                // later drawings come from the PP folder.
                PassrohrData.ChangePipeType("PP Rohre");
                Assert.Equal(3, updates);
                Assert.EndsWith("PP Rohre", PassrohrData.Path);
                Assert.Equal(125, PassrohrData.GetRe2File(1, "300", FileType.Glocke).MaxPoint.Y);
                Assert.Equal(190, PassrohrData.GetRe2File(0, "300", FileType.BL_R).MaxPoint.X);
            }
            finally
            {
                PassrohrData.Instance.Updated -= count;
            }
        }
    }
}
