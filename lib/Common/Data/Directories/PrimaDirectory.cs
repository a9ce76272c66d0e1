/*
 * Holds the Schachtfutter mapping read from Schachtfutter.CSV and answers lookups from it. Load
 * must be awaited before any lookup; until then the mapping is empty and GetSchachtfutter returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Common.Data.PRIMA;
using Common.Data.PRIMA.Entries;

using Common.ManholeUtil;

using BrideBex.Common.Data;
using BrideBex.Common.Data.Reader;

namespace Common.Data.Directories
{
    public class PrimaDirectory : IAsyncDirectoryRegion, IPrimaRegion
    {
        private IEnumerable<DirectValueMapping> Schachtfutter { get; set; } = Enumerable.Empty<DirectValueMapping>();

        public string GetSchachtfutter(string schachtfutter)
        {
            // Matches OtherValue while ignoring case and returns the PrimaValue of the first
            // matching row, or null when no row matches.
            var entry = Schachtfutter.FirstOrDefault(x => x.OtherValue.Equals(schachtfutter, StringComparison.OrdinalIgnoreCase));
            return entry?.PrimaValue;
        }

        public async Task Load(ManholeType manholeType, string path)
        {

            using CsvReader<DirectValueMapping> reader = new(Path.Combine(path, "Schachtfutter.CSV"), ';');
            Schachtfutter = await reader.ReadCsv();

        }
    }
}
