/*
 * Keeps the root, project and manufacturing paths on a shared instance and builds fixed paths
 * beneath them. Init must set RootPath before PlzFilePath is read, and ManufacturingPath must be
 * set before the image, anchor and cover ring paths are built, since Path.Combine throws on null.
 */
using System.IO;

namespace Common.Data
{
    public class FilePathHelper
    {
        public static FilePathHelper Instance = new FilePathHelper();

        public void Init(string rootPath, string projectPath)
        {
            RootPath = rootPath;
            ProjectPath = projectPath;
        }


        public string RootPath { get; private set; }

        public string ManufacturingPath { get; set; }

        public string PlzFilePath => Path.Combine(RootPath, "plz.csv");

        public string ImagePath(string image) => Path.Combine(ManufacturingPath, "Images", image);

        public string AnchorPath() => Path.Combine(ManufacturingPath, "Anker");

        public string CoverRingPath() => Path.Combine(ManufacturingPath, "Schachtabschluss", "Auflageringe");

        public string ProjectPath { get; set; }
    }
}
