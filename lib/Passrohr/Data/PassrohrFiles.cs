/*
 * Indexes the CAD files of one diameter folder by their name without extension and returns them by
 * FileType. BL_R matches the first key that starts with BL-R. The other types match their path
 * attribute text without regard to case. A missing attribute or a missing file yields null.
 */
using BrideBex.Common.Data;
using BrideBex.Common.Data.CadFiles;
using BrideBex.Common.Extensions.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Passrohr.Data
{
    public class FileTypeAttribute : Attribute
    {
        public readonly FileType FileType;

        public FileTypeAttribute(FileType fileType)
        {
            FileType = fileType;
        }
    }

    public class PassrohrFiles : DirectoryFilesData
    {
        public Dictionary<string, Re2File> Re2Files = new Dictionary<string, Re2File>();

        public override void Loaded()
        {
            Re2Files.Clear();
            // Add throws if two files share a name and differ only in extension.
            Files.ToList().ForEach(x => Re2Files.Add(Path.GetFileNameWithoutExtension(x.FullName), new Re2File(x.FullName, 1)));
        }

        public Re2File GetFile(FileType type)
        {
            string fileName = null;

            if (type == FileType.BL_R)
            {
                // This prefix match is case-sensitive. The lower-cased comparison below then finds
                // the same key.
                fileName = Re2Files.Keys.FirstOrDefault(x => x.StartsWith("BL-R"));
            }
            else
            {
                var pathAttribute = type.GetAttributeOfType<Common.ManholeUtil.PathAttribute>();

                if (pathAttribute != null)
                {
                    fileName = pathAttribute.Path;
                }
            }

            if (fileName == null)
            {
                return null;
            }

            fileName = fileName.ToLower();
            var file = Re2Files.FirstOrDefault(x => x.Key.ToLower().Equals(fileName)).Value;

            // The result is Clone of the cached entry, not the instance held in Re2Files.
            return file?.Clone();
        }
    }
}
