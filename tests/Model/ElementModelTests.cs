/*
 * Checks the element models of a manhole built by Manholes.Configured. It covers dimensions read
 * from type codes and catalogue drawings, values derived from connections and banquet settings,
 * zeroed values for codes without dimensions, and the order of change events. Each test gets its
 * own manhole. DeleteAxis, ValidateMe and IgnoreValidateMe are static, so the event test
 * subscribes to and resets them in a finally block, which keeps them from reaching other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.ManholeUtil;
using Common.Model;
using Common.Model.Elements;
using Common.Model.Elements.Base;
using Common.Model.Elements.Construction;
using Xunit;

namespace ManholeConfigurator.Tests.Model
{
    public class ElementModelTests
    {
        [Fact]
        public void ManholeIsConfiguredFromTheCatalogue()
        {
            var manhole = Manholes.Configured();
            var b = manhole.Base;

            Assert.Equal(1000, manhole.Diameter);
            // The diameter, wall thickness and height mirror the three numbers of the type code
            // DN1000-120-800 set in Manholes.Configured.
            Assert.Equal((1000, 120, 800), (b.Diameter, b.WallThickness, b.Height));
            Assert.Equal((60.0, 30.0, 200), (b.SleeveHeightTop, b.SleeveHeightBottom, b.Bottom));
            Assert.Equal((184.6, 147.6), (b.MainOutlet.DiameterInner, b.MainInlet.DiameterInner));
            Assert.Equal(200, b.MainOutlet.PipeFile.MaxPoint.X);
            Assert.Equal(10, b.MainInlet.SealFile.MaxPoint.X);
            // 197.6 is the main inlet's inner diameter 147.6 plus its altitude 0.05, counted as
            // 50.
            Assert.Equal(197.6, b.BermHeight, 6);
            // Traced: 800 - 200 - 60 - 50 - 197.6 - 50 leaves 242.4 as the largest banquet raise.
            Assert.Equal(800 - 200 - 60 - 50 - 197.6 - 50, b.MaxBanquetRaise, 6);
            Assert.Equal(("100100", "2.1 Schachtboden"), (b.ArticleNumber, b.Rubrik));

            var ring = manhole.Construction.Rings[0];
            Assert.Equal((1000, 500, 20.0, 60.0, 120), (ring.Diameter, ring.Height, ring.SleeveHeightBottom, ring.SleeveHeightTop, ring.WallThickness));
            Assert.Equal(("200105", "2.2 Schachtring"), (ring.ArticleNumber, ring.Rubrik));

            var top = manhole.Top;
            Assert.Equal((1000, 600, 624, 120, 200.0), (top.Diameter, top.Height, top.UpperDiameter, top.WallThickness, top.UpperCenterXOffset));
            Assert.Equal((600.0, 40.0), (top.SleeveHeightTop, top.SleeveHeightBottom));
            Assert.Equal("300106", top.ArticleNumber);
            var coverRing = top.CoverRings.GetItem(0);
            Assert.Equal((625, 60, 60.0), (coverRing.Diameter, coverRing.Height, coverRing.Re2File.MaxPoint.Y));
            Assert.Equal("400060", coverRing.ArticleNumber);
        }

        [Fact]
        public void BaseRulesFollowTheBanquetSettings()
        {
            var b = Manholes.Configured().Base;

            // The drawings are announced after the new type code is parsed.
            var (fresh, freshTop) = (new BaseModel(), new TopModel());
            object announced = null, announcedTop = null;
            // The handlers are attached before Type is set, so each one captures the file value at
            // the moment its change is raised.
            fresh.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(fresh.BaseFile)) announced = fresh.BaseFile; };
            freshTop.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(freshTop.TopFile)) announcedTop = freshTop.TopFile; };
            (fresh.Type, freshTop.Type) = ("DN1000-120-800", "DN1000-H600");
            Assert.True(announced != null && announcedTop != null);

            b.BanquetRaiseTop = BanquetRaiseTopType.Outlet;
            // With the outlet on top, the berm is the outlet's inner diameter 184.6 and the angle
            // is its 180. Switching to the inlet gives 147.6 plus 50 altitude and the inlet's
            // angle of 10.
            Assert.Equal((184.6, 180.0), (b.BermHeight, b.BanquetRaiseConnectionAngle));
            b.BanquetRaiseTop = BanquetRaiseTopType.Inlet;
            Assert.Equal((197.6, 10.0), (Math.Round(b.BermHeight, 6), b.BanquetRaiseConnectionAngle));

            b.BanquetRaise = 240;
            b.BaseThicknessRaise = 100;
            // The requested 240 is cut to the maximum 242.4 less the base thickness raise 100,
            // which is 142.4.
            Assert.Equal(142.4, b.BanquetRaise, 6);
            b.BaseThicknessRaise = 500;
            // A thickness raise of 500 exceeds 242.4, so the maximum and the raise both drop to
            // zero instead of going negative.
            Assert.Equal((0.0, 0.0), (b.MaxBanquetRaise, b.BanquetRaise));

            b.UseBaseFile = false;
            Assert.Equal(0, b.Bottom);
            // Without the main inlet the berm height and angle fall to zero, although
            // BanquetRaiseTop still selects the inlet.
            b.Connections.Remove(b.MainInlet);
            Assert.Equal(0, b.MaxBanquetRaise);
            Assert.Equal((0.0, 0.0), (b.BermHeight, b.BanquetRaiseConnectionAngle));

            // A type code without numbers zeroes the dimensions and clears the drawing. It leaves
            // a placeholder article number until an Albelio number takes its place.
            b.Type = "Sonderboden";
            Assert.Equal((0, 0, 0), (b.Diameter, b.WallThickness, b.Height));
            Assert.Null(b.BaseFile);
            Assert.StartsWith("Keine Artikelnummer", b.ArticleNumber);
            b.IsAlbelio = true;
            b.AlbelioArticleNumber = "AL-1000-1";
            Assert.Equal("AL-1000-1", b.ArticleNumber);
        }

        [Fact]
        public void RingsInletsTopsAndTheManholeDiameter()
        {
            var manhole = Manholes.Configured();

            var platform = new ConstructionRingModel { Type = "DN1000-350 Ruhepodest" };
            Assert.True(platform.IsRuhepodest);
            Assert.Equal((350, 270), (platform.Height, platform.WallThickness));
            Assert.Equal(150, platform.Ruhepodest150File.MaxPoint.Y);
            // A ring code without a height gives height 0, and DN1000-1500 is expected to carry no
            // top sleeve height.
            Assert.Equal((0, 0.0), (new ConstructionRingModel { Type = "DN1000" }.Height, new ConstructionRingModel { Type = "DN1000-1500" }.SleeveHeightTop));

            var inlet = new ConstructionConnectionModel { Pipe = "PVC", Seal = "K", DiameterNominal = 160, Sleeve = "160" };
            // PVC with seal K at DN 160 gives inner 152 and outer 160. The PE 110 combination
            // below yields an inner diameter of 0.
            Assert.Equal((152.0, 160.0), (inlet.DiameterInner, inlet.DiameterOuter));
            Assert.Equal(12, inlet.SealFile.MaxPoint.X);
            inlet.Sleeve = "200";
            // Changing the sleeve to 200 leaves this pipe without a seal drawing.
            Assert.Null(inlet.SealFile);
            Assert.Equal(0, new ConstructionConnectionModel { Pipe = "PE", Seal = "K", DiameterNominal = 110 }.DiameterInner);

            manhole.Top.Type = "DN1000-H150-RIKO";
            Assert.True(manhole.Top.IsRiko());
            Assert.Equal(150, manhole.Top.Height);
            // A top code without dimensions also empties the cover rings.
            manhole.Top.Type = "DN1000";
            Assert.Equal((0, 0), (manhole.Top.Diameter, manhole.Top.CoverRings.Count));
            Assert.False(manhole.Top.IsRiko());

            manhole.ConstructionType = "Schacht DN1200";
            Assert.Equal(1200, manhole.Diameter);
            // The manhole diameter is read from the construction type text, and a text without a
            // diameter gives 0.
            manhole.ConstructionType = "Sonderschacht";
            Assert.Equal(0, manhole.Diameter);
        }

        [Fact]
        public void ElementsAnnounceTheirChanges()
        {
            var manhole = Manholes.Configured();
            var events = new List<string>();
            manhole.Base.TypeChanged += m => events.Add("type " + m.Height);
            Action<ConnectionModel> deleteAxis = c => events.Add("axis " + c.ConnectionType);
            Action<ConnectionModel> validate = c => events.Add("validate " + c.ConnectionType);
            ConnectionModel.DeleteAxis += deleteAxis;
            BaseConnectionModel.ValidateMe += validate;
            try
            {
                // The new base type raises TypeChanged once, with the new height 1000 already in
                // place.
                manhole.Base.Type = "DN1000-90-1000";
                var outlet = manhole.Base.MainOutlet;
                outlet.SleeveChanged += c => events.Add("sleeve " + c.Sleeve);
                // The angle change and SetAxis each raise DeleteAxis, which is why MainOutlet
                // appears twice in the expected list.
                outlet.Angle = 170;
                outlet.SetAxis(0, 0, 0, 1, 0, 0);
                outlet.Sleeve = "160";
                outlet.AxisDefined = true;
                // With IgnoreValidateMe set, defining the inlet's axis adds no ValidateMe entry.
                BaseConnectionModel.IgnoreValidateMe = true;
                manhole.Base.MainInlet.AxisDefined = true;
            }
            finally
            {
                BaseConnectionModel.IgnoreValidateMe = false;
                ConnectionModel.DeleteAxis -= deleteAxis;
                BaseConnectionModel.ValidateMe -= validate;
            }
            Assert.Equal(new[] { "type 1000", "axis MainOutlet", "axis MainOutlet", "sleeve 160", "validate MainOutlet" }, events);
        }
    }
}
