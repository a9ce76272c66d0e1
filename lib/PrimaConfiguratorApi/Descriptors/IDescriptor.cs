/*
 * Turns a manhole model into named entries for export.
 */
using System.Collections.Generic;
using Common.Model;

namespace PrimaConfiguratorApi.Descriptors
{
    interface IDescriptor
    {
        IEnumerable<Entry> GetEntries(ManholeModel model);
    }
}
