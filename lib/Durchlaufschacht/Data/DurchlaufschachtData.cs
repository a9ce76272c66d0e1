/*
 * A single shared instance loads the limits table from a folder built from the base path, the
 * manhole type's path segment and the plant, then raises ExcelDataInvoked so subscribers can react
 * to the new rows.
 */
using Common.ManholeUtil;
using BrideBex.Common.Data;
using System;
using System.IO;

namespace Durchlaufschacht.Data
{
    public class DurchlaufschachtData
    {
        public static DurchlaufschachtData Instance { get; } = new DurchlaufschachtData();

        public event Action ExcelDataInvoked;

        private string DataPath;
        public CsvData<GrenzwertCsv> Grenzwerte { get; } = new CsvData<GrenzwertCsv>(';');

        public void Load(ManholeType manholeType, string path, string manufacturingPlant)
        {
            // Reads DataPath only when called, so it picks up the value set on the next line.
            string grenzwerte(string filename) => Path.Combine(DataPath, "Grenzwerte", filename);

            DataPath = Path.Combine(path, manholeType.GetPath(), manufacturingPlant);

            Grenzwerte.LoadData(grenzwerte("Durchlaufschacht.csv"));

            ExcelDataInvoked?.Invoke();
        }
    }
}
