/*
 * Reads each top-level .csv file of a directory as a semicolon-separated table into Parts, keyed
 * by a name taken from the file name. Loaded clears Parts and refills it from Files.
 */
using BrideBex.Common.Data;
using System;
using System.Collections.Generic;
using System.IO;

namespace Common.Data.Anchors
{
    public class AnchorPositionFiles : DirectoryFilesData
    {
        public Dictionary<string, CsvData<AnchorPositionData>> Parts = new Dictionary<string, CsvData<AnchorPositionData>>();

        public AnchorPositionFiles() : base("*.csv", SearchOption.TopDirectoryOnly)
        {
        }
        public override void Loaded()
        {
            Parts.Clear();
            foreach (var fileInfo in Files)
            {
                CsvData<AnchorPositionData> csv = new CsvData<AnchorPositionData>(';', 0);
                csv.LoadData(fileInfo.FullName);

                var name = Path.GetFileNameWithoutExtension(fileInfo.FullName);
                // AnkerPositionDN1000.csv gets the key DN1000. Two names that become equal after
                // this removal make Add throw.
                name = name.Replace("AnkerPosition", "");

                Parts.Add(name, csv);
            }
        }
    }
}
