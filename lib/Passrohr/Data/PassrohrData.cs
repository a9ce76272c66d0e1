/*
 * Keeps the selected data set in static state. Load joins the base path, manhole folder, plant and
 * pipe type into Path, fills the DN list and limit values from its Rohre and Grenzwerte
 * subfolders, empties the file cache and raises Updated on the single Instance. GetRe2File then
 * reads a diameter folder below Rohre on first request and caches it. ChangePipeType repeats Load
 * with the stored arguments and a new pipe type.
 */
using Common.ManholeUtil;
using BrideBex.Common.Data.CadFiles;
using System;
using System.Collections.Generic;
using System.IO;

namespace Passrohr.Data
{
    public class PassrohrData
    {
        public static PassrohrData Instance { get; } = new PassrohrData();

        public event Action Updated;

        public static string Path { get; private set; }
        public static DnDirectory DNs { get; } = new DnDirectory();
        public static GrenzwertData GrenzwertData { get; } = new GrenzwertData();
        private static string DataPath, ManufacturingPlant;
        private static ManholeType ManholeType;

        public static string Load(ManholeType manholeType, string path, string manufacturingPlant, string pipeType)
        {
            // Path is set before the loads run, so GetRe2File resolves diameter folders under the
            // new selection.
            Path = System.IO.Path.Combine(
                    path,
                    manholeType.GetPath(),
                    manufacturingPlant,
                    pipeType);

            readFiles.Clear();
            DNs.Load(System.IO.Path.Combine(Path, "Rohre"));
            GrenzwertData.Load(System.IO.Path.Combine(Path, "Grenzwerte"));

            // These arguments are stored only after both loads return, so if a load throws,
            // ChangePipeType keeps the last set that loaded.
            DataPath = path;
            ManholeType = manholeType;
            ManufacturingPlant = manufacturingPlant;
            Instance.Updated?.Invoke();

            return Path;
        }

        public static void ChangePipeType(string pipeType)
        {
            // This needs an earlier Load; otherwise DataPath is null and Path.Combine throws.
            Load(ManholeType, DataPath, ManufacturingPlant, pipeType);
            Instance.Updated?.Invoke();
        }

        /// <summary>
        /// Cache keyed by type and diameter folder; Load clears it, so a pipe type change reads the
        /// new folder.
        /// </summary>
        private static Dictionary<(int, string), PassrohrFiles> readFiles = new Dictionary<(int, string), PassrohrFiles>();

        public static Re2File GetRe2File(int type, string diameter, FileType fileType)
        {
            // The type only separates cache entries, because the folder that is read depends on
            // the diameter alone.
            if (!readFiles.ContainsKey((type, diameter)))
            {
                var newFile = new PassrohrFiles();
                newFile.Load(System.IO.Path.Combine(Path, "Rohre", diameter));
                readFiles.Add((type, diameter), newFile);
            }

            var files = readFiles[(type, diameter)];
            return files.GetFile(fileType);
        }
    }

    public enum FileType
    {
        /// <summary>
        /// BL_R has no path attribute, so GetFile finds it by a BL-R name prefix instead.
        /// </summary>
        BL_R = 0,
        [PathAttribute("glocke")]
        Glocke = 1,
        [PathAttribute("spitze")]
        Spitze = 2,
        [PathAttribute("dichtung")]
        Dichtung = 3
    }
}
