/*
 * FileInfo equality by exact, case-sensitive full path, with a matching hash, for set operations
 * on file lists.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BrideBex.Common.Data
{
    class FileCompare : IEqualityComparer<FileInfo>
    {
        public bool Equals(FileInfo x, FileInfo y)
        {
            return x.FullName.Equals(y.FullName);
        }

        public int GetHashCode(FileInfo obj)
        {
            return obj.FullName.GetHashCode();
        }
    }
}
