/*
 * Loads postal-code rows from a semicolon-separated CSV file and answers which plant serves a
 * given postal code for a product type. ReadData must finish before GetManufacturingPlant is
 * called, or the lookup throws InvalidDataException. Each read replaces the stored rows as a
 * whole. A lookup takes the first row whose postal code matches, picks the column pair for the
 * type, and lets that pair choose CBP, CBM or UNKNOWN.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Common.ManholeUtil;
using Common.ManholeUtil.Exceptions;
using ManufacturingPlantApi.Api;
using ManufacturingPlantApi.Data;
using ManufacturingPlantApi.Exceptions;
using BrideBex.Common.Data.Reader;

namespace ManufacturingPlantApi
{
    public class ManufacturingPlantClient : IManufacturingPlantApi
    {
        /// <summary>
        /// Stays null until a ReadData call has completed; GetManufacturingPlant treats null as
        /// "not loaded".
        /// </summary>
        private IEnumerable<ManufacturingPlantEntry> entries = null;

        public ManufacturingPlant GetManufacturingPlant(int plz, ManholeType manholetype)
        {
            if (entries == null)
            {
                throw new InvalidDataException("Data must be read");
            }
            // If the file has duplicate postal codes, only the first matching row in enumeration
            // order is used.
            var entry = entries.FirstOrDefault(x => x.Plz == plz);
            // A postal code missing from the table is an error here, not
            // ManufacturingPlant.UNKNOWN.
            if (entry == null)
            {
                throw new InvalidPostalCodeException(plz.ToString());
            }

            // Each product type maps to its own column pair of the entry. Enum values without a
            // case throw instead of returning UNKNOWN.
            switch (manholetype)
            {
                case ManholeType.CENTUB:
                    return entry.CENTUB_Massschacht.GetManufacturingPlant();
                case ManholeType.CREMA:
                    return entry.CREMA_Massschacht.GetManufacturingPlant();
                case ManholeType.ALBELIO:
                    return entry.ALBELIO_Normschacht.GetManufacturingPlant();
                case ManholeType.KANALROHR:
                    return entry.CENTUB_KANALROHR.GetManufacturingPlant();
                case ManholeType.CENTUB_DURCHLAUFSCHACHT:
                    return entry.CENTUB_Durchlaufschacht.GetManufacturingPlant();
                default:
                    throw new UnknownManholeTypeException();
            }
        }

        public async Task ReadData(string path)
        {
            // The reader is disposed as soon as the awaited read returns, and cells are split on
            // ';'.
            using (var reader = new CsvReader<ManufacturingPlantEntry>(path, ';'))
            {
                entries = await reader.ReadCsv(2);
            }
        }
    }
}
