/*
 * Holds the configuration data loaded for one manhole type and manufacturing plant: most
 * directories are static properties, while the anchor and PRIMA data live on the shared Instance.
 * Load builds the plant folder from the root path, the type's GetPath value and the plant name,
 * records the plant folder names it finds, then has each directory load its own named subfolder of
 * that plant folder. Load never raises Updated; only InvokeUpdated does. GetInnerDiameter reads
 * the Grenzwerte table, so it returns table values only after a Load has filled it.
 */
using Common.Data.Base;
using Common.Data.Directories;
using Common.Data.PRIMA;
using Common.Data.Schachtaufbau;
using Common.ManholeUtil;
using BrideBex.Common.Data;
using BrideBex.Common.Data.Reader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Common.Data
{
    public class ExcelData
    {
        /// <summary>
        /// Single shared instance; only AnchorDirectoryInstance and PrimaData are reached through
        /// it, everything else is static.
        /// </summary>
        public static ExcelData Instance { get; } = new ExcelData();
        public IPrimaRegion PrimaData { get; } = new PrimaDirectory();
        public AnchorDirectory AnchorDirectoryInstance { get; set; } = new AnchorDirectory();

        public static IEnumerable<string> ManufacturingPlants { get; set; }

        public static GrenzwertDirectory Grenzwerte { get; set; } = new GrenzwertDirectory();
        public static BaseData Base { get; set; } = new BaseData();
        public static BaseSleeveDirectoryData Muffen { get; set; } = new BaseSleeveDirectoryData();
        public static ConstructionData Construction { get; set; } = new ConstructionData();
        public static InletDirectory InletsData { get; set; } = new InletDirectory();
        public static TopDirectory TopDirectoryData { get; set; } = new TopDirectory();
        public static SealsDirectory SealsDirectory { get; set; } = new SealsDirectory();
        public static ArticleNumberDirectory ArticleNumberDirectory { get; set; } = new ArticleNumberDirectory();
        public static RubrikDirectory RubrikDirectory { get; set; } = new RubrikDirectory();


        public static event Action Updated;


        public static string Load(ManholeType manholeType, string path, string manufacturingPlant)
        {
            string manufacturingPath;

            string directory = System.IO.Path.Combine(path, manholeType.GetPath());
            using (DirectoryReader reader = new DirectoryReader(directory))
            {
                // Plant names come from the subfolders of the type folder; the requested
                // manufacturingPlant is not checked against this list.
                ManufacturingPlants = reader.GetDirectories().Select(x => x.Name);
            }

            manufacturingPath = System.IO.Path.Combine(directory, manufacturingPlant);

            // Local helper that places a folder name under the chosen plant folder, e.g.
            // m("Anker") gives path/<GetPath value>/<plant>/Anker.
            string m(string dir) => System.IO.Path.Combine(manufacturingPath, dir);

            Construction.Load(m("Schachtaufbau"));
            Grenzwerte.Load(manholeType, m("Grenzwerte"));
            Base.Load(manholeType, m("Schachtboden"));
            TopDirectoryData.Load(manholeType, m("Schachtabschluss"));
            InletsData.Load(manholeType, m("Schachtaufbau Dichtungen"));
            SealsDirectory.Load(manholeType, m("Dichtungen"));
            // Anchors load through Instance because AnchorDirectoryInstance is an instance
            // property, unlike the static directories loaded above.
            Instance.AnchorDirectoryInstance.Load(manholeType, m("Anker"));
            ArticleNumberDirectory.Load(manholeType, m("ArtikelNummern"));
            RubrikDirectory.Load(manholeType, m("Rubrik"));

            // Only CENTUB_DURCHLAUFSCHACHT skips the Muffe folder.
            if (manholeType != ManholeType.CENTUB_DURCHLAUFSCHACHT)
            {
                Muffen.Load(m("Muffe"));
            }

            if (manholeType.IsType(ManholeType.CENTUB, ManholeType.CREMA))
            {
                // PrimaData is cast with as to IAsyncDirectoryRegion to reach its async Load, and
                // Wait blocks until it finishes, so Load returns only after the PRIMA data is in
                // place; an exception from that load is rethrown by Wait inside an
                // AggregateException.
                Task.Run(async () => await (Instance.PrimaData as IAsyncDirectoryRegion).Load(manholeType, m("PRIMA"))).Wait();
            }

            // Returns the plant folder that every subfolder above was combined from.
            return manufacturingPath;
        }


        public static void InvokeUpdated() => Updated?.Invoke();

        public static void SetPassword(string password) => CsvDataHelper.Password = password;
    }

    public static class ExcelDataExtension
    {
        /// <summary>
        /// The diameter is truncated to int for the key, so 300.7 looks up 300; the first row for
        /// the pipe is used, and when the pipe or the key is missing the input diameter comes back
        /// unchanged.
        /// </summary>
        public static double GetInnerDiameter(string pipe, double diameter)
        {
            var innerDiameter = ExcelData.Grenzwerte.InnerDiameters.FirstOrDefault(x => x.Pipe == pipe);

            if (innerDiameter == null)
            {
                return diameter;
            }


            if (!innerDiameter.Diameters.ContainsKey((int)diameter))
            {
                return diameter;
            }

            return innerDiameter.Diameters[(int)diameter];
        }
    }
}
