using Common.ManholeUtil;
using BrideBex.Common.Data;
using BrideBex.Common.Data.Attributes;

namespace ManufacturingPlantApi.Data
{
    /// <summary>
    /// One table row: a postal code, its communes and one CBP/CBM column pair per product.
    /// </summary>
    public class ManufacturingPlantEntry
    {
        [CsvHeader("PLZ", false)]
        public int Plz { get; set; }
        [CsvHeader("Gemeinden", false)]
        public string Commune { get; set; }
        [CsvHeaderSubType]
        public ALBELIO_Normschacht ALBELIO_Normschacht { get; set; }
        [CsvHeaderSubType]
        public CENTUB_Massschacht CENTUB_Massschacht { get; set; }
        [CsvHeaderSubType]
        public CREMA_Massschacht CREMA_Massschacht { get; set; }
        [CsvHeaderSubType]
        public CENTUB_Durchlaufschacht CENTUB_Durchlaufschacht { get; set; }
        [CsvHeaderSubType]
        public CENTUB_Segmentkruemer CENTUB_Segmentkruemer { get; set; }
        [CsvHeaderSubType]
        public CENTUB_KANALROHR CENTUB_KANALROHR { get; set; }

        /// <summary>
        /// Only emptiness counts, not the cell's content. For example, cbp "x" with cbm "x" gives
        /// CBP, cbp "" with cbm "x" gives CBM, and null with "" gives UNKNOWN.
        /// </summary>
        public static ManufacturingPlant GetManufacturingPlant(string cbp, string cbm)
        {
            if (!string.IsNullOrEmpty(cbp))
            {
                return ManufacturingPlant.CBP;
            }
            else if (!string.IsNullOrEmpty(cbm))
            {
                return ManufacturingPlant.CBM;
            }
            return ManufacturingPlant.UNKNOWN;
        }
    }
}
