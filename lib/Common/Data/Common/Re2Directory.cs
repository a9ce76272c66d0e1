/*
 * Reads every file from the base directory scan into a dictionary of Re2File objects keyed by file
 * name without extension, passing the conversion factor given to the constructor to each Re2File.
 */
using System.Collections.Generic;
using System.IO;

using BrideBex.Common.Data;
using BrideBex.Common.Data.CadFiles;

namespace Common.Data.Common
{
    public  sealed class Re2Directory : DirectoryFilesData
    {
        private const double M_TO_MM_CONVERSION = 1000;
        public Dictionary<string, Re2File> Re2Files { get; set; } = new();

        public override string SearchPattern => "*.re2";

        private double mmConversion= 0;

        public Re2Directory(double mmConversion = M_TO_MM_CONVERSION) :base("*")
        {
            this.mmConversion= mmConversion;
        }

        public override void Loaded()
        {
            foreach (var file in Files)
            {
                var re2File = new Re2File(file.FullName, mmConversion);
                var name = Path.GetFileNameWithoutExtension(file.FullName);
                // Names are compared case-sensitively, so the first file with a given name is kept
                // and later files with the same name are skipped.
                if (Re2Files.ContainsKey(name))
                {
                    continue;
                }
                Re2Files.Add(name, re2File);
            }
        }

    }
}
