/*
 * Produces the flat sequence of name/value entries that FileExporter writes.
 */
using System.Collections.Generic;
using PrimaConfiguratorApi.Descriptors;

namespace PrimaConfiguratorApi.Exporter
{
    public interface IExporter
    {
        IEnumerable<Entry> GetIdentifiers();
    }
}
