/*
 * Runs one configuration from the command line. It checks the three arguments and points
 * FilePathHelper at the catalogue folder and the output folder. It then resolves the plant for the
 * postal code, loads that plant's CENTUB catalogue, builds a manhole only from entries picked out
 * of the catalogue's lists, prints its parts and writes the export file. The steps depend on their
 * order: the plant lookup reads PlzFilePath after Init, the catalogue lists are read after
 * ExcelData.Load, and the cover ring lookup comes after AuflageringDirectory is set.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using BrideBex.Common.Extensions.Enums;
using Common.Data;
using Common.Data.Extensions;
using Common.ManholeUtil;
using Common.Model;
using Common.Model.Elements;
using Common.Model.Elements.Base;
using Common.Model.Elements.Construction;
using Common.Model.Elements.Top;
using ManufacturingPlantApi;
using ManufacturingPlantApi.Exceptions;
using PrimaConfiguratorApi.Exporter;

namespace ManholeExample
{
    /// <summary>
    /// Does what the CAD host does with the libraries: finds the plant of a postal code, loads its
    /// catalogue, configures one CENTUB manhole from the catalogue's own lists and writes the
    /// PRIMA mapping.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly three arguments are needed, and the second must parse as an integer.
            // Otherwise the usage text goes to stderr, and exit code 2 keeps a usage error apart
            // from exit code 1 for an unknown postal code.
            if (args.Length != 3 || !int.TryParse(args[1], out int postalCode))
            {
                Console.Error.WriteLine("usage: ManholeExample <catalogue folder> <postal code> <output file>");
                return 2;
            }
            // The output path is made absolute first, so GetDirectoryName yields a real folder
            // even for a bare file name such as "out.txt".
            string output = Path.GetFullPath(args[2]);
            FilePathHelper.Instance.Init(Path.GetFullPath(args[0]), Path.GetDirectoryName(output));

            var plants = new ManufacturingPlantClient();
            // Wait blocks until the postal code table is read, so the lookup below sees it; a
            // failure surfaces wrapped in an AggregateException.
            plants.ReadData(FilePathHelper.Instance.PlzFilePath).Wait();
            ManufacturingPlant plant;
            try
            {
                // An unknown postal code throws InvalidPostalCodeException, which ends the run
                // with exit code 1.
                plant = plants.GetManufacturingPlant(postalCode, ManholeType.CENTUB);
            }
            catch (InvalidPostalCodeException e)
            {
                Console.Error.WriteLine($"{e.GetType().Name}: postal code {e.PostalCode} is not in {FilePathHelper.Instance.PlzFilePath}");
                return 1;
            }
            // The Description attribute on the plant's enum member serves as the name of its
            // catalogue folder under the root.
            string plantFolder = plant.GetAttributeOfType<DescriptionAttribute>().Description;
            // Load's result is stored back as the manufacturing path, which the cover ring path
            // and the message below use.
            FilePathHelper.Instance.ManufacturingPath = ExcelData.Load(ManholeType.CENTUB, FilePathHelper.Instance.RootPath, plantFolder);
            CoverRingModel.AuflageringDirectory = FilePathHelper.Instance.CoverRingPath();
            Console.WriteLine($"Plant {plantFolder} ({plant.GetEmail()}), catalogue {FilePathHelper.Instance.ManufacturingPath}");

            // The last DN entry of the base list is used with its prefix cut off: for "DN1000", dn
            // becomes "1000".
            string dn = ExcelData.Base.DNs.Last().Substring("DN".Length);
            var manhole = new ManholeModel { ManholeType = ManholeType.CENTUB, ConstructionType = $"Schacht DN{dn}", TargetHeight = 2.5 };
            manhole.Data.ManufacturingPlant = plant;
            manhole.Base.Type = ExcelData.Base.GetTypes(dn).Last();
            string pipe = ExcelData.Muffen.GetUniqueSleeves().Last();
            // The main outlet takes the last diameter GetDiameters lists for this base type and
            // pipe with flag false, at angle 180.
            manhole.Base.Connections.Add(new BaseConnectionModel { ConnectionType = ConnectionType.MainOutlet, Pipe = pipe, Sleeve = GrenzwertExtension.GetDiameters(manhole.Base.Type, pipe, false).Last().ToString(), Angle = 180 });
            // The main inlet takes the first diameter listed with flag true, raised by 0.02.
            manhole.Base.Connections.Add(new BaseConnectionModel { ConnectionType = ConnectionType.MainInlet, Pipe = pipe, Sleeve = GrenzwertExtension.GetDiameters(manhole.Base.Type, pipe, true).First().ToString(), Altitude = 0.02 });
            manhole.RegisterInternalUpdate();
            // Count is set before Rings[0] is indexed, so the single ring exists when its type is
            // assigned.
            manhole.Construction.Rings.Count = 1;
            manhole.Construction.Rings[0].Type = ExcelData.Construction.GetTypes(dn).First();
            manhole.Top.Type = ExcelData.TopDirectoryData.Top.GetTypes(dn).Last();
            manhole.Top.CoverRings.Count = 1;
            // The cover ring types depend on the top type, so the top type must be set on the line
            // before.
            manhole.Top.CoverRings.GetItem(0).Type = TopExtension.GetCoverRingTypes(manhole.Top.Type).First();

            Console.WriteLine($"Manhole DN{manhole.Diameter}, target height {manhole.TargetHeight} m");
            // The format 0.# prints at most one decimal: 240 prints as "240" and 12.34 as "12.3".
            Print("Base", manhole.Base, $"bottom {manhole.Base.Bottom}, berm {manhole.Base.BermHeight:0.#}, max banquet raise {manhole.Base.MaxBanquetRaise:0.#}");
            foreach (var connection in manhole.Base.Connections)
                Console.WriteLine($"  {connection.ConnectionType,-10} {connection.Pipe} {connection.Sleeve}, inner diameter {connection.DiameterInner}");
            Print("Ring", manhole.Construction.Rings[0], $"sleeves {manhole.Construction.Rings[0].SleeveHeightBottom}/{manhole.Construction.Rings[0].SleeveHeightTop}");
            Print("Top", manhole.Top, $"upper diameter {manhole.Top.UpperDiameter}");
            var coverRing = manhole.Top.CoverRings.GetItem(0);
            Console.WriteLine($"{"Cover ring",-10} {coverRing.Type,-16} DN{coverRing.Diameter} H{coverRing.Height}, article {coverRing.ArticleNumber}");
            Console.WriteLine($"Remaining height {manhole.RemainingHeight:0.#} mm");

            // The using block disposes the exporter once SaveToFile returns.
            using (var exporter = new FileExporter(manhole, manhole.ExportDefaults))
                exporter.SaveToFile(output);
            Console.WriteLine($"PRIMA mapping written to {output}");
            return 0;
        }

        /// <summary>
        /// Gives each element line the same layout, with the name padded to 10 characters and the
        /// type to 16, followed by the element-specific details.
        /// </summary>
        static void Print(string name, ElementModel element, string details)
        {
            Console.WriteLine($"{name,-10} {element.Type,-16} DN{element.Diameter} H{element.Height} wall {element.WallThickness}, article {element.ArticleNumber} ({element.Rubrik}), {details}");
        }
    }
}
