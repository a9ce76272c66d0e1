/*
 * Checks models beyond the main manhole elements. These are the through-manhole reading dimensions
 * and offsets from its catalogue, and the pipe model choosing drawings by geometry, type and
 * diameter. They also cover attributes and length tables on the pipe rubric enums, plus order data
 * with address visibility, plant ids, revisions and the count-driven collections. Catalogue data
 * is loaded by static calls at the start of the tests that need it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using BrideBex.Common.Extensions.Enums;
using Common.ManholeUtil;
using Common.Model;
using Common.Model.Data;
using Common.Model.Durchlaufschacht;
using Common.Model.Passrohr;
using Passrohr.Data;
using Xunit;

namespace ManholeConfigurator.Tests.Model
{
    public class OtherModelTests
    {
        [Fact]
        public void DurchlaufschachtTakesItsDimensionsFromTheCatalogue()
        {
            Catalogue.Load(ManholeType.CENTUB_DURCHLAUFSCHACHT);
            var model = new DurchlaufschachtModel { BellHeight = 100 };
            int changed = 0;
            double announcedLength = 0;
            model.TypeChanged += m => changed++;
            // The handlers are attached before Type is set, so the counts cover exactly the one
            // type change.
            model.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(model.Length)) announcedLength = model.Length; };

            model.Type = "DN1000-120-1500";

            Assert.Equal((1, 1250.0), (changed, announcedLength));
            Assert.Equal((1000, 120, 1500), (model.Diameter, model.WallThickness, model.Height));
            // The length 1250 spans the two offsets, 650 minus -600.
            Assert.Equal((-600, 650, 1250.0), (model.EinlaufOffsetX, model.AuslaufOffsetX, model.Length));
            Assert.Equal((90.0, 60.0), (model.SleeveHeightTop, model.SleeveHeightBottom));
            Assert.Equal((-350.0, 500.0), (model.EinlaufAnkerOffset, model.AuslaufAnkerOffset));
            Assert.Equal(20, model.SealFile.MaxPoint.X);
            Assert.Equal("500115", model.ArticleNumber);

            // A code without dimensions zeroes the values and clears both drawings.
            model.Type = "DN1000";
            Assert.Equal((0, 0, 0.0), (model.Diameter, model.AuslaufOffsetX, model.Length));
            Assert.Null(model.DurchlaufschachtFile);
            Assert.Null(model.SealFile);
        }

        [Fact]
        public void PassrohrDrawingsFollowGeometryMaterialAndDiameter()
        {
            // The folder name comes from the PathAttribute on PassrohrType.CENTUB; the next test
            // passes a folder name directly.
            PassrohrData.Load(ManholeType.KANALROHR, Catalogue.Root, Catalogue.Plant, PassrohrType.CENTUB.GetAttributeOfType<PathAttribute>().Path);
            var pipe = new PassrohrModel();

            // A new pipe starts at diameter 300 with GlockeFile, SpitzeFile and SealFile set, but
            // StartFile stays null until a start geometry is chosen.
            Assert.Equal(300, pipe.Diameter);
            Assert.Equal((120.0, 100.0), (pipe.GlockeFile.MaxPoint.Y, pipe.SpitzeFile.MaxPoint.Y));
            Assert.Equal(20, pipe.SealFile.MaxPoint.Y);
            Assert.Null(pipe.StartFile);
            pipe.StartGeometry = GeometryType.GLM;
            // GLM gives the start a drawing, while BLUNT leaves the end without one.
            pipe.EndGeometry = GeometryType.BLUNT;
            Assert.Equal(120, pipe.StartFile.MaxPoint.Y);
            Assert.Null(pipe.EndFile);
            // Changing PassrohrType swaps the seal drawing.
            pipe.PassrohrType = PassrohrType.PP;
            Assert.Equal(190, pipe.SealFile.MaxPoint.X);
            // NullableDiameter overrides Diameter while it is set; clearing it returns to the
            // default 300.
            pipe.NullableDiameter = 400;
            Assert.Equal(100, pipe.SpitzeFile.MaxPoint.Y);
            pipe.NullableDiameter = null;
            Assert.Equal(300, pipe.Diameter);

            pipe.Rubrik = PassrohrRubrik.A0104;
            pipe.Length = 1500;
            var clone = pipe.Clone();
            Assert.Equal((PassrohrRubrik.A0104, 1500, PassrohrType.PP, GeometryType.GLM, 300), (clone.Rubrik, clone.Length, clone.PassrohrType, clone.StartGeometry, clone.Diameter));
            // The clone copies the settings but shares the same StrangModel instance.
            Assert.Same(pipe.StrangModel, clone.StrangModel);
        }

        [Fact]
        public void PassrohrRubrikAttributesAndLengths()
        {
            PassrohrData.Load(ManholeType.KANALROHR, Catalogue.Root, Catalogue.Plant, "CENTUB Rohre");
            var pipe = new PassrohrModel();

            // A0104 has a default length of 1000, while A0101 has none and gives 0.
            Assert.Equal((1000, 0), (pipe.GetDefaultLength(PassrohrRubrik.A0104), pipe.GetDefaultLength(PassrohrRubrik.A0101)));
            var length = PassrohrRubrik.A0101.GetAttributeOfType<PipeLengthAttribute>();
            Assert.Equal((true, true), (length.IsVisible, length.IsEnabled));
            Assert.False(PassrohrRubrik.PIPE_LAYER.GetAttributeOfType<PipeLengthAttribute>().IsEnabled);
            var start = PassrohrRubrik.A0101.GetAttributeOfType<StartGeometryAttribute>();
            Assert.Equal((true, GeometryType.GLM), (start.IsVisible, start.DefaultSelection));
            Assert.Equal(new[] { GeometryType.GLM, GeometryType.SP }, start.Geometries);
            Assert.Equal(GeometryType.ASLANT, PassrohrRubrik.A0122.GetAttributeOfType<EndGeometryAttribute>().DefaultSelection);
            Assert.True(PassrohrRubrik.A0122.GetAttributeOfType<IsCutAngleVisibleAttribute>().IsVisible);
            Assert.False(PassrohrRubrik.A0122.GetAttributeOfType<TotalLengthVisible>().IsVisible);
            Assert.True(PassrohrRubrik.PIPE_LAYER.GetAttributeOfType<TotalLengthVisible>().IsVisible);
            Assert.Equal("A0101 Passrohr", PassrohrRubrik.A0101.GetRubrikDescription());

            // For diameter 300 the limits are 500 and 3000, and the default for 400 is 1000. The
            // maximum for 500 comes back as 0, as does an undefined enum value.
            Assert.Equal((500, 3000, 1000), (DefaultValueType.Min.GetLength(300), DefaultValueType.Max.GetLength(300), DefaultValueType.Default.GetLength(400)));
            Assert.Equal(0, DefaultValueType.Max.GetLength(500));
            Assert.Equal(0, ((DefaultValueType)7).GetLength(300));
        }

        [Fact]
        public void OrderDataPresetsPlantAndCollections()
        {
            var client = new AddressModel();
            // Client and contact presets differ in address and email; both show the name and hide
            // the number and customer number.
            client.SetClientVisibility();
            Assert.Equal((true, false, false, false, true), (client.IsNameVis, client.IsEmailVis, client.IsNumberVis, client.IsCustomerNumberVis, client.IsAddressVis));
            var contact = new AddressModel();
            contact.SetContactVisivility();
            Assert.Equal((false, false, false, true, true), (contact.IsAddressVis, contact.IsCustomerNumberVis, contact.IsNumberVis, contact.IsEmailVis, contact.IsNameVis));

            var data = new ManholeDataModel();
            Assert.Equal(71, data.GetManufacturingPlantID());
            data.ManufacturingPlant = ManufacturingPlant.CBM;
            Assert.Equal(11, data.GetManufacturingPlantID());
            int notified = 0;
            ((INotifyPropertyChanged)data).PropertyChanged += (s, e) => notified++;
            // Setting the postal code raises exactly one notification.
            data.PostalCode = "5200";
            Assert.Equal(1, notified);

            var revision = data.Revisions.Single();
            // The single preset revision has today's date as dd.MM.yyyy with a trailing slash in
            // Drawn, so it is not empty.
            Assert.Equal(DateTime.Now.ToString("dd.MM.yyyy") + "/", revision.Drawn);
            Assert.False(revision.IsEmpty());
            revision.Drawn = "";
            revision.Checked = null;
            // Clearing Drawn and Checked is enough to make the preset revision empty.
            Assert.True(revision.IsEmpty());

            data.Revisions.Count = 3;
            Assert.Equal(3, data.Revisions.Count);
            data.Revisions.Count = 1;
            // Shrinking back to one keeps the original first instance, and GetItem past the count
            // gives null instead of throwing.
            Assert.Same(revision, data.Revisions.GetItem(0));
            Assert.Null(data.Revisions.GetItem(1));

            var rings = new CustomIndexableObservableCollection<RevisionModel>();
            rings.Count = 4;
            rings.Count = 2;
            // After growing to four and shrinking to two, the remaining items keep indices 0 and
            // 1.
            Assert.Equal(new[] { 0, 1 }, rings.Select(r => r.Index));
            Assert.Equal(2, rings.GetItemsAsArray().Length);
            rings.Count = 0;
            Assert.Empty(rings);

            // Shrinking drops the last item, also where an earlier one equals it.
            var values = new CustomObservableCollection<int> { 1, 2, 1 };
            values.Count = 2;
            Assert.Equal(new[] { 1, 2 }, values);
        }
    }
}
