/*
 * Treats two DirectoryInfo objects as equal when their full paths match exactly, case included,
 * and hashes by that path.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BrideBex.Common.Data
{
    class DirectoryCompare : IEqualityComparer<DirectoryInfo>
    {
        public bool Equals(DirectoryInfo x, DirectoryInfo y)
        {
            return x.FullName.Equals(y.FullName);
        }

        public int GetHashCode(DirectoryInfo obj)
        {
            return obj.FullName.GetHashCode();
        }
    }
}
