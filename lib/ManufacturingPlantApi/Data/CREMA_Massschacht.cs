/*
 * Holds the two CREMA Massschacht cells of one CSV row and turns them into a plant. A non-empty
 * CBP cell wins over CBM. If both cells are empty or null, the result is UNKNOWN.
 */
using Common.ManholeUtil;
using BrideBex.Common.Data;

namespace ManufacturingPlantApi.Data
{
    public class CREMA_Massschacht
    {
        [CsvHeader("CREMA Massschacht CBP")]
        public string CBP { get; set; } = null;
        [CsvHeader("CREMA Massschacht CBM", false)]
        public string CBM { get; set; } = null;

        public ManufacturingPlant GetManufacturingPlant()
        {
            return ManufacturingPlantEntry.GetManufacturingPlant(CBP, CBM);
        }
    }
}
