/*
 * ConstructionConnectionModel replaces the base seal file and both diameters with construction
 * inlet data. The seal file is found by name among ExcelData.InletsData seal files. The diameters
 * come from GetInletData keyed by Pipe, Seal and DiameterNominal. Missing data gives null or 0.
 */
using Common.Data;
using Common.Data.Construction_Seals;
using Common.Data.Extensions;
using Newtonsoft.Json;
using BrideBex.Common.Data.CadFiles;
using System;
using System.Linq;

namespace Common.Model.Elements.Construction
{
    public class ConstructionConnectionModel : ConnectionModel
    {
        [JsonIgnore]
        public override BrideBex.Common.Data.CadFiles.Re2File SealFile
        {
            get
            {
                // Sleeve must be non-empty and numeric, even though only its text goes into the
                // file name.
                if (string.IsNullOrEmpty(Sleeve))
                {
                    return null;
                }
                if (!int.TryParse(Sleeve, out int sleeve))
                {
                    return null;
                }
                // Seal "X" and Sleeve "200" give "X-200", compared with each file name minus its
                // extension.
                var sealFile = $"{Seal}-{Sleeve}";
                var seal = ExcelData.InletsData.Re2Seals.Files.FirstOrDefault(x => System.IO.Path.GetFileNameWithoutExtension(x.Name).Equals(sealFile));
                if (seal != null)
                {
                    return new Re2File(seal.FullName, 1);
                }
                return null;
            }
        }

        [JsonIgnore]
        public override double DiameterInner
        {
            get
            {
                // Both diameter getters repeat the same lookup and fall back to 0 when it finds
                // nothing.
                var data = Pipe.GetInletData(Seal, DiameterNominal);
                if (data == null)
                {
                    return 0;
                }
                return data.InnerDiameter;
            }
        }

        [JsonIgnore]
        public override double DiameterOuter
        {
            get
            {
                var data = Pipe.GetInletData(Seal, DiameterNominal);
                if (data == null)
                {
                    return 0;
                }
                return data.OuterDiameter;
            }
        }
    }
}
