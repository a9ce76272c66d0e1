/*
 * Looks up a numeric anchor position in the loaded anchor data by part name, diameter text and
 * parameter name, returning -1 as soon as any of the three is not found; when several rows share a
 * diameter, the first one is used.
 */
using Common.Data.Anchors;
using BrideBex.Common.Data;
using System;
using System.Linq;

namespace Common.Data.Extensions
{
    public static class AnchorPositionExtension
    {
        public static double GetAnchorPosition(string part, string diameter, string param)
        {
            if (!ExcelData.Instance.AnchorDirectoryInstance.AnchorPositions.Parts.ContainsKey(part))
            {
                return -1;
            }

            CsvData<AnchorPositionData> positions = ExcelData.Instance.AnchorDirectoryInstance.AnchorPositions.Parts[part];


            var data = positions.Data.FirstOrDefault(x => x.Diameter.Equals(diameter));

            if (data == null)
            {
                return -1;
            }

            if (!data.Data.ContainsKey(param))
            {
                return -1;
            }

            return data.Data[param];
        }
    }
}
