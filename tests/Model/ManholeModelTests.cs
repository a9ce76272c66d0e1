/*
 * Checks the height bookkeeping, anchor placement and persistence of the manhole from
 * Manholes.Configured. CalcRestHeight works from the target height and the parts on each call.
 * RemainingHeight follows changes only between RegisterInternalUpdate and
 * UnRegisterInternalUpdate. The configuration must survive both a Base64 JSON round trip and
 * Clone.
 */
using System;
using System.Linq;
using System.Text;
using Common.ManholeUtil;
using Common.Model;
using Common.Model.Extensions;
using Newtonsoft.Json;
using Xunit;

namespace ManholeConfigurator.Tests.Model
{
    public class ManholeModelTests
    {
        [Fact]
        public void RestHeightFollowsTheParts()
        {
            var manhole = Manholes.Configured();

            // 2500 - base height 800 + bottom 200 + top sleeve 60
            Assert.Equal(1960, manhole.CalcRestHeight(2.5), 6);
            manhole.TargetHeight = 2.5;
            manhole.CoverHeight = 0.1;
            // minus cover 100, top 600 and its sleeve 40, ring 500
            Assert.Equal(720, manhole.CalcRestHeight(), 6);
            // The total height 1780 is the target 2500 less the rest height 720.
            Assert.Equal(1780, manhole.TotalHeight, 6);
            manhole.Construction.LoadBalancing = true;
            manhole.ConstructionOffset = 10;
            // With load balancing and an offset of 10, this one-ring manhole has 20 less rest
            // height.
            Assert.Equal(700, manhole.CalcRestHeight(), 6);
        }

        [Fact]
        public void RegisteredUpdateKeepsTheRemainingHeightCurrent()
        {
            var manhole = Manholes.Configured();
            manhole.RegisterInternalUpdate();
            try
            {
                manhole.TargetHeight = 2.5;
                // 820 is the 1960 before top and ring, less the top 600, its sleeve 40 and the
                // ring 500; no cover height is set here.
                Assert.Equal(820, manhole.RemainingHeight, 6);
                manhole.Base.Type = "DN1000-90-1000";
                // The base type DN1000-90-1000 is 200 taller, and the expected value gives back 70
                // of that, for 690.
                Assert.Equal(820 - 200 + 50 + 20, manhole.RemainingHeight, 6);
                manhole.Top.Type = "DN1000-H150-RIKO";
                // The 150 high top frees 450 of the 600 plus another 10, for 1150. The 1000 ring
                // then takes 500 more, leaving 650.
                Assert.Equal(690 + 450 + 10, manhole.RemainingHeight, 6);
                manhole.Construction.Rings[0].Type = "DN1000-1000";
                Assert.Equal(650, manhole.RemainingHeight, 6);
            }
            finally
            {
                manhole.UnRegisterInternalUpdate();
            }
            // After UnRegisterInternalUpdate, a new target height no longer changes
            // RemainingHeight.
            manhole.TargetHeight = 3;
            Assert.Equal(650, manhole.RemainingHeight, 6);
        }

        [Fact]
        public void AnchorsArePlacedFromThePositionTables()
        {
            var manhole = Manholes.Configured();

            var baseAnchor = manhole.Base.GetAnchor(100, 3);
            Assert.Equal(AnchorType.AT_KKA0085_74, baseAnchor.AnchorType);
            Assert.True(baseAnchor.HasCutout());
            Assert.Equal(-80, baseAnchor.File.MinPoint.Y);
            Assert.Equal(3, baseAnchor.Locations.Count);
            var second = baseAnchor.Locations[1];
            // The three base anchors sit 120 degrees apart on a 560 radius at the base height 800.
            // The second is at 560·cos 120° = -280 and 560·sin 120° ≈ 484.974.
            Assert.Equal((-280.0, 484.974, 800.0), (Math.Round(second.xPart, 3), Math.Round(second.yPart, 3), second.zPart));
            Assert.Equal(2 * Math.PI / 3, second.angleZ_rad, 9);

            var ringAnchor = manhole.Construction.Rings[0].GetAnchor(0, 2);
            Assert.Equal(AnchorType.AT_KKA0085, ringAnchor.AnchorType);
            // 520 equals the ring height 500 plus its bottom sleeve height 20.
            Assert.Equal(520, ringAnchor.Locations[0].zPart);

            var coneAnchor = manhole.Top.GetAnchor(0, 2);
            Assert.Equal(AnchorType.AT_KKA0055, coneAnchor.AnchorType);
            Assert.Equal((420.0, 600.0), (Math.Round(Math.Sqrt(Math.Pow(coneAnchor.Locations[1].xPart, 2) + Math.Pow(coneAnchor.Locations[1].yPart, 2)), 6), coneAnchor.Locations[1].zPart));
            // The cone anchors lie on a 420 radius at the top height 600, the second at 225
            // degrees, with a tilt of 10 degrees.
            Assert.Equal(225 * Math.PI / 180, coneAnchor.Locations[1].angleZ_rad, 9);
            Assert.Equal(10 * Math.PI / 180, coneAnchor.Locations[0].tiltAngle_rad, 9);

            manhole.Top.Type = "DN1000-H150-RIKO";
            var plateAnchor = manhole.Top.GetAnchor(0, 1);
            Assert.Equal(AnchorType.AT_KKA0085, plateAnchor.AnchorType);
            Assert.Equal((560.0, 150.0), (plateAnchor.Locations[0].xPart, plateAnchor.Locations[0].zPart));
            // Asking for zero anchors gives an empty location list.
            Assert.Empty(manhole.Top.GetAnchor(0, 0).Locations);
        }

        [Fact]
        public void ConfigurationSurvivesSaveAndClone()
        {
            var manhole = Manholes.Configured();
            manhole.Base.BanquetRaise = 30;

            string json = Encoding.UTF8.GetString(Convert.FromBase64String(manhole.GetViewConfiguration()));
            // Replace makes Json.NET build new collections rather than add the saved items to the
            // ones the constructors create, which would duplicate connections and rings.
            var saved = JsonConvert.DeserializeObject<ManholeModel>(json, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });

            // The saved manhole and the cloned one are held to the same assertions.
            foreach (var copy in new[] { saved, manhole.Clone() })
            {
                Assert.Equal(("DN1000-120-800", 30.0, ManholeType.CENTUB), (copy.Base.Type, copy.Base.BanquetRaise, copy.ManholeType));
                Assert.Equal(new[] { "200", "160" }, copy.Base.Connections.Select(c => c.Sleeve));
                Assert.Equal(0.05, copy.Base.MainInlet.Altitude);
                Assert.Equal("DN1000-500", copy.Construction.Rings.Single().Type);
                Assert.Equal("DN625-H60", copy.Top.CoverRings.GetItem(0).Type);
                Assert.Equal((1, 945, "", false), (copy.Styles.GeneralStyle.Color, copy.Styles.GeneralStyle.Layer, copy.Styles.GeneralStyle.Name, copy.Styles.GeneralStyle.ByLayer));
                Assert.Equal(7, copy.Styles.AllStyles["Schachtboden Dichtungen"].Color);
                Assert.Equal("Standardgerinne", copy.ExportDefaults.GetGerinneTyp());
            }
        }
    }
}
