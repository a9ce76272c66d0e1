/*
 * Loads the .re2x anchor files and the anchor position files from one folder and keeps that folder
 * for later lookups. GetAnchorRe2File reads an anchor's Re2File on its first request and caches it
 * by type, so Load must run first to set the folder.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;

using Common.Data.Anchors;

using Common.ManholeUtil;

using BrideBex.Common.Data;
using BrideBex.Common.Data.CadFiles;

namespace Common.Data.Directories
{
    public class AnchorDirectory : IDirectoryRegion
    {
        private Dictionary<string, Re2File> readAnchors = new();
        private string Path;

        public DirectoryFilesData Anchors { get; set; } = new DirectoryFilesData("*.re2x");

        public AnchorPositionFiles AnchorPositions { get; set; } = new AnchorPositionFiles();

        public void Load(ManholeType manholeType, string path)
        {
            Path = path;
            Anchors.Load(path);
            AnchorPositions.Load(path);
        }

        public void Test()
        {

        }

        public Re2File GetAnchorRe2File(string anchorType)
        {
            if (!readAnchors.ContainsKey(anchorType))
            {
                // The anchor type is used as the file name exactly as given, with a conversion
                // factor of 1.
                var file = new Re2File(System.IO.Path.Combine(Path, anchorType), 1);
                readAnchors.Add(anchorType, file);
            }
            return readAnchors[anchorType];

        }
    }
}
