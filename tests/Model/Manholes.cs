/*
 * Builds the shared test manhole. It loads the sample catalogue, points the static cover-ring
 * directory at the loaded plant folder, then sets the type codes. ConstructionType is set first.
 * Each collection count is set before its item is read, so Rings[0] and GetItem(0) exist when
 * their types are assigned.
 */
using System.IO;
using Common.ManholeUtil;
using Common.Model;
using Common.Model.Elements.Base;
using Common.Model.Elements.Construction;
using Common.Model.Elements.Top;

namespace ManholeConfigurator.Tests.Model
{
    /// <summary>A CENTUB manhole configured from the sample catalogue, as the host's dialogs do it.</summary>
    public static class Manholes
    {
        public static ManholeModel Configured()
        {
            string plant = Catalogue.Load();
            // The directory is static, so it stays set for later cover rings in the same test run.
            CoverRingModel.AuflageringDirectory = Path.Combine(plant, "Schachtabschluss", "Auflageringe");

            var manhole = new ManholeModel { ManholeType = ManholeType.CENTUB, ConstructionType = "Schacht DN1000" };
            manhole.Base.Type = "DN1000-120-800";
            manhole.Base.Connections.Add(new BaseConnectionModel { ConnectionType = ConnectionType.MainOutlet, Pipe = "PVC", Sleeve = "200", Angle = 180 });
            manhole.Base.Connections.Add(new BaseConnectionModel { ConnectionType = ConnectionType.MainInlet, Pipe = "PVC", Sleeve = "160", Altitude = 0.05, Angle = 10 });
            manhole.Construction.Rings.Count = 1;
            manhole.Construction.Rings[0].Type = "DN1000-500";
            manhole.Top.Type = "DN1000-H600";
            manhole.Top.CoverRings.Count = 1;
            manhole.Top.CoverRings.GetItem(0).Type = "DN625-H60";
            return manhole;
        }
    }
}
