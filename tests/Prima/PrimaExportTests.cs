/*
 * Tests that turn a configured manhole model into Prima identifiers and pin the expected values
 * for connections, sockets, berm angle and base thickness. Export builds a PrimaExporter from the
 * model and its own export defaults and flattens the result into a dictionary by identifier. One
 * test mutates a single model and exports it again to compare manhole types and gradients. The
 * file-based exporter is checked separately: the XML it writes to a temp folder must hold the same
 * socket value, it rejects an empty path, and it cannot be used after Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.ManholeUtil;
using Common.Model;
using Common.Model.Elements.Base;
using Common.Model.Elements.Construction;
using PrimaConfiguratorApi;
using PrimaConfiguratorApi.Exporter;
using Xunit;

namespace ManholeConfigurator.Tests.Prima
{
    public class PrimaExportTests
    {
        /// <summary>
        /// ToDictionary throws on a repeated identifier, so any test using this helper also fails
        /// if the exporter emits the same identifier twice.
        /// </summary>
        static Dictionary<string, string> Export(ManholeModel manhole) =>
            new PrimaExporter(manhole, manhole.ExportDefaults).GetIdentifiers().ToDictionary(e => e.Identifier, e => e.Value);

        /// <summary>
        /// Starts from the configured manhole and adds one outlet and two inlets; the second inlet
        /// sets no Angle and uses Flume 5, which the export test expects to come out as an invalid
        /// channel type.
        /// </summary>
        static ManholeModel WithAllConnectionKinds()
        {
            var manhole = Model.Manholes.Configured();
            manhole.Base.Connections.Add(new BaseConnectionModel { ConnectionType = ConnectionType.Outlet, Pipe = "PE", Sleeve = "110", Angle = 90, Altitude = 0.2, SoleJump = 0.05 });
            manhole.Base.Connections.Add(new BaseConnectionModel { ConnectionType = ConnectionType.Inlet, Pipe = "PVC", Sleeve = "160", Angle = 270, Flume = 1 });
            manhole.Base.Connections.Add(new BaseConnectionModel { ConnectionType = ConnectionType.Inlet, Pipe = "GFK", Sleeve = "200", Flume = 5 });
            return manhole;
        }

        [Fact]
        public void ConfiguredManholeIsExportedToTheMappingFile()
        {
            var manhole = WithAllConnectionKinds();
            manhole.Base.BanquetRaise = 150;
            var values = Export(manhole);

            Assert.Equal("100100", values["Produktnummer"]);
            Assert.Equal("5.71", values["Bermenkegelwinkel"]);
            Assert.Equal(("2", "2"), (values["Anzahl_der_Auslaeufe"], values["Anzahl_der_Zulaeufe"]));
            Assert.Equal(("SF-PVC", "200"), (values["Schachtfutter_Auslauf"], values["Durchmesser_Auslauf"]));
            // The expected drop height 0.15 equals the added outlet's Altitude 0.2 less its
            // SoleJump 0.05.
            Assert.Equal(("SF-PE", "90", "0.15"), (values["Schachtfutter_Auslauf_2"], values["Winkel_Auslauf_2_Grad"], values["Absturzhoehe_RIM_Auslauf_2"]));
            Assert.Equal(("10", "0.05"), (values["Winkel_Einlauf_Grad"], values["Hoehe_Einlauf"]));
            // The indexer would throw on a missing key, so the second inlet's sleeve identifier
            // must be present with a null value, not left out.
            Assert.Equal(("Zentralgerinne", "270", "Ungueltiger Gerinnetyp", null), (values["Gerinnetyp_Zulauf_1"], values["Winkel_Zulauf_Grad_1"], values["Gerinnetyp_Zulauf_2"], values["Schachtfutter_Zulauf_2"]));
            // Unlike the second inlet's sleeve, the first outlet's angle identifier must be absent
            // altogether.
            Assert.False(values.ContainsKey("Winkel_Auslauf_Grad"));
            Assert.Equal(("Spitzendprofilring", "100"), (values["Muffentyp"], values["Stahlkernhoehe"]));
            Assert.Equal("297.6", values["Frei_gewaehlte_Gerinnehoehe"]);
            Assert.Equal(("1240", "C40/50", "Standardgerinne", "20", "Frei wählbar", "False"),
                (values["Gewaehlter_Aussendurchmesser"], values["Betonguete"], values["Gerinnetyp"], values["Mindestbetonueberdeckung_innen"], values["Gewaehlte_Gerinnehoehe"], values["Anzahl_der_Gerinneteile"]));

            // The inner using is disposed first, so the exporter is released before the folder and
            // the written file are deleted.
            using (var temp = new TempFolder())
            using (var exporter = new FileExporter(manhole, manhole.ExportDefaults))
            {
                string file = Path.Combine(temp.Path, "prima.xml");
                exporter.SaveToFile(file);
                var xml = System.Xml.Linq.XDocument.Load(file);
                // Single requires exactly one Muffentyp mapping in the written XML; none or a
                // duplicate fails the test.
                var muffe = xml.Root.Element("mappings").Elements("valueMapping").Single(e => (string)e.Attribute("fodParameterName") == "Muffentyp");
                Assert.Equal("Spitzendprofilring", (string)muffe.Attribute("fodValue"));
            }
        }

        [Fact]
        public void ExportRulesPerManholeTypeAndGradient()
        {
            // One model is mutated and exported again in stages, so settings from the CREMA stage,
            // such as BanquetRaise, carry into the ALBELIO stage.
            var manhole = Model.Manholes.Configured();
            manhole.Base.BanquetRaise = 150;
            manhole.ManholeType = ManholeType.CREMA;
            manhole.Base.BermGradient = 15;
            var values = Export(manhole);
            // A groove socket leaves the top sleeve out of the clearance.
            Assert.Equal(("Falz Muffe", "200", "8.53"), (values["Muffentyp"], values["Stahlkernhoehe"], values["Bermenkegelwinkel"]));
            Assert.Equal(("1", "0"), (values["Anzahl_der_Auslaeufe"], values["Anzahl_der_Zulaeufe"]));

            manhole.ManholeType = ManholeType.ALBELIO;
            manhole.Base.BermGradient = 12;
            manhole.Base.BaseThicknessRaise = 400;
            values = Export(manhole);
            // For ALBELIO the socket is reported as unknown, and berm angle and steel core height
            // drop to zero even though BermGradient is 12.
            Assert.Equal(("Unbekannter Muffentyp", "0", "0"), (values["Muffentyp"], values["Bermenkegelwinkel"], values["Stahlkernhoehe"]));
            // A BaseThicknessRaise of 400 shows up as the chosen base thickness and switches the
            // DIN base thickness flag to True.
            Assert.Equal(("True", "400"), (values["Bodendicke_nach_DIN_veraendern"], values["Gewaehlte_Bodendicke"]));
        }

        [Fact]
        public void SaveToFileRejectsAnEmptyPathAndADisposedExporter()
        {
            var manhole = Model.Manholes.Configured();
            var exporter = new FileExporter(manhole, manhole.ExportDefaults);
            // An empty string is expected to raise ArgumentNullException, not ArgumentException.
            Assert.Throws<ArgumentNullException>(() => exporter.SaveToFile(""));
            exporter.Dispose();
            // The path here is valid, so the exception can only come from the exporter being
            // disposed.
            Assert.Throws<ObjectDisposedException>(() => exporter.SaveToFile(Path.Combine(Path.GetTempPath(), "prima.xml")));
        }
    }
}
