/*
 * Reads the limit tables for one manhole type from a folder, then divides every altitude limit by
 * 1000. Most tables load through CsvData, while the inner diameter and Stahlkernhohe tables are
 * read by an async CsvReader on a worker task that Load blocks on. GrenzwertExtension reads these
 * tables through ExcelData.Grenzwerte.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Common.Data.Grenzwerte;

using Common.ManholeUtil;

using BrideBex.Common.Data;
using BrideBex.Common.Data.Reader;

namespace Common.Data.Directories
{
    /// <summary>
    /// Limit tables for one manhole type. For CENTUB_DURCHLAUFSCHACHT nothing is loaded and every table
    /// stays at its default.
    /// </summary>
    public class GrenzwertDirectory : IDirectoryRegion
    {
        public CsvData<Anschlussnennweiten> OutletsNw { get; set; } = new CsvData<Anschlussnennweiten>(';');

        public CsvData<Anschlussnennweiten> InletsNw { get; set; } = new CsvData<Anschlussnennweiten>(';');

        public CsvData<AltitudeData> AltitudeLimites { get; set; } = new CsvData<AltitudeData>(';');

        public CsvData<BanquetRaiseData> BanquetRaise { get; set; } = new CsvData<BanquetRaiseData>(';');

        /// <summary>
        /// Stays empty when Stahlkernhohe.CSV is missing, because Load swallows that
        /// FileNotFoundException.
        /// </summary>
        public IEnumerable<StahlkernhoheData> Stahlkernhohe { get; set; } = Enumerable.Empty<StahlkernhoheData>();

        public CsvData<GradientLimitsData> GradientLimits { get; set; } = new CsvData<GradientLimitsData>(';');

        public CsvData<GradientLimitsData> InletsGradientLimits { get; set; } = new CsvData<GradientLimitsData>(';');

        /// <summary>
        /// Only Load assigns this, from Innendurchmesser.CSV.
        /// </summary>
        public IEnumerable<InnerDiameterData> InnerDiameters { get; private set; } = Enumerable.Empty<InnerDiameterData>();

        public AngleFileData AngleLimits { get; set; } = new AngleFileData();

        public void Load(ManholeType manholeType, string path)
        {
            if (manholeType != ManholeType.CENTUB_DURCHLAUFSCHACHT)
            {
                OutletsNw.LoadData(Path.Combine(path, "Anschlussnennweiten.CSV"));
                InletsNw.LoadData(Path.Combine(path, "AnschlussnennweitenZulauf.CSV"));
                AltitudeLimites.LoadData(Path.Combine(path, "Höhenunterschied.CSV"));
                BanquetRaise.LoadData(Path.Combine(path, "AbstandOKbisBankett.CSV"));
                GradientLimits.LoadData(Path.Combine(path, "Anschlussgefälle_max.CSV"));

                // Without an inlet-specific file, the inlet gradient limits are read from the
                // outlet file, so both tables then hold the same rows.
                if (File.Exists(Path.Combine(path, "Anschlussgefälle_maxZulauf.CSV")))
                {
                    InletsGradientLimits.LoadData(Path.Combine(path, "Anschlussgefälle_maxZulauf.CSV"));
                }
                else
                {
                    InletsGradientLimits.LoadData(Path.Combine(path, "Anschlussgefälle_max.CSV"));
                }

                // Wait blocks until both reads finish. Any other failure, such as a missing
                // Innendurchmesser.CSV, reaches the caller wrapped in an AggregateException.
                Task.Run(async () =>
                {
                    using (CsvReader<InnerDiameterData> reader = new(Path.Combine(path, "Innendurchmesser.CSV"), ';'))
                    {
                        InnerDiameters = await reader.ReadCsv();
                    }

                    try
                    {
                        using CsvReader<StahlkernhoheData> reader = new(Path.Combine(path, "Stahlkernhohe.CSV"), ';');
                        Stahlkernhohe = await reader.ReadCsv();
                    }
                    catch (FileNotFoundException) { }
                }).Wait();

                AngleLimits.Load(path);
            }
            // Runs for every manhole type, including the one for which loading is skipped.
            AfterLoad();
        }

        private void AfterLoad()
        {
            // Converts each altitude value in place by dividing it by 1000, so 250 becomes 0.25.
            // Rows or dictionaries that are null are skipped.
            for (var i = 0; i < AltitudeLimites.Data.Count(); i++)
            {
                AltitudeData? altitudeData = AltitudeLimites.Data.ElementAt(i);
                if (altitudeData == null || altitudeData.Altitudes == null)
                {
                    continue;
                }

                // The keys are copied to an array before the values are rewritten through the
                // indexer.
                var keys = altitudeData.Altitudes.Keys.ToArray();
                for (var j = 0; j < keys.Length; j++)
                {
                    altitudeData.Altitudes[keys[j]] /= 1000d;

                }
            }
        }
    }
}
