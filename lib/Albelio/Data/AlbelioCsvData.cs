/*
 * Loads AlbelioSpecification rows from the semicolon-separated BaseTypes.csv in a given directory,
 * derives each bundle's AltitudeDelta, and answers filtered queries over the loaded set. ReadFiles
 * replaces the stored sequence and then raises Updated, so listeners should query again after the
 * event. Before any read, queries yield nothing or 0. The narrower queries all go through the
 * GetSpecifications overload that filters by type and base diameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Albelio.Data.Data;
using BrideBex.Common.Data.Reader;

namespace Albelio.Data
{
    public sealed class AlbelioCsvData
    {
        /// <summary>
        /// One shared instance, so a ReadFiles call changes what every caller of the query methods
        /// sees.
        /// </summary>
        public static AlbelioCsvData Instance { get; } = new AlbelioCsvData();

        public event Action Updated;

        private IEnumerable<AlbelioSpecification> Specifications { get; set; } = Enumerable.Empty<AlbelioSpecification>();

        /// <summary>
        /// Reads the .csv-Files into <see cref="Specifications"/>
        /// </summary>
        /// <param name="directory">The directory to read from.</param>
        public async Task ReadFiles(string directory, string password)
        {
            using (var csvReader = new CsvReader<AlbelioSpecification>(Path.Combine(directory, "BaseTypes.csv"), ';'))
            {
                // A null or empty password leaves the reader without one.
                if (!string.IsNullOrEmpty(password))
                {
                    csvReader.SetPassword(password);
                }

                var specifications = await csvReader.ReadCsv(1);
                // Select is deferred, so AltitudeDelta is written each time Specifications is
                // enumerated rather than once here, giving the same value each time. Example:
                // bundle t1 1450 with Base.T1 1200 gives (1450 - 1200) / 1000.0 = 0.25.
                Specifications = specifications.Select(spec =>
                {
                    spec.Bundles.ForEach(bundle => bundle.AltitudeDelta = (bundle.t1 - spec.Base.T1) / 1000.0);
                    return spec;
                });
            }
            // Reached only after a successful read; if opening or reading throws, the exception
            // propagates and Updated is not raised.
            OnUpdated();
        }

        public IEnumerable<AlbelioSpecification> GetSpecifications()
        {
            return Specifications;
        }

        public IEnumerable<AlbelioSpecification> GetSpecifications(AlbelioType selectedType, int baseDiameter)
        {
            if (Specifications == null)
            {
                return Enumerable.Empty<AlbelioSpecification>();
            }

            return from value in Specifications
                   where value.Base.Diameter.Equals(baseDiameter)
                   where value.Type == selectedType
                   select value;
        }

        /// <summary>
        /// Takes the bundle at position inletIndex in each matching specification and leaves out
        /// specifications with too few bundles. For example, inletIndex 2 against two bundles
        /// yields nothing for that specification. A negative index acts like 0 in Skip.
        /// </summary>
        public IEnumerable<int> GetNws(AlbelioType albelioType, int baseDiameter, int inletIndex)
        {
            return from spec in GetSpecifications(albelioType, baseDiameter)
                   let bundle = spec.Bundles.Skip(inletIndex).FirstOrDefault()
                   where bundle != null
                   select bundle.Nw;
        }

        /// <summary>
        /// Gives the largest bundle count among matching variants, e.g. counts 2 and 3 give 3.
        /// </summary>
        public int GetBundleCount(AlbelioType albelioType, int baseDiameter)
        {
            // 0 when no variant matches the type and diameter.
            return GetSpecifications(albelioType, baseDiameter).Select(x => x.Bundles.Count).DefaultIfEmpty().Max();
        }

        private void OnUpdated()
        {
            Updated?.Invoke();
        }
    }
}
