/*
 * BaseConnectionModel resolves a connection's pipe file, seal file and inner diameter from the
 * ExcelData tables, keyed by Pipe and by Sleeve read as an integer. Any lookup that cannot be made
 * gives null or 0 instead of an error. OnAxisDefined, which the base class calls when AxisDefined
 * turns true, forwards the connection to the static ValidateMe handlers unless IgnoreValidateMe is
 * set.
 */
using Common.Data;
using Newtonsoft.Json;
using BrideBex.Common.Data.CadFiles;
using System;
using System.Linq;


namespace Common.Model.Elements.Base
{
    public class BaseConnectionModel : Construction.ConnectionModel
    {
        /// <summary>
        /// Static, so one flag covers every instance; while it is true, OnAxisDefined raises
        /// nothing.
        /// </summary>
        public static bool IgnoreValidateMe = false;
        public static event Action<Construction.ConnectionModel> ValidateMe;

        [JsonIgnore]
        public override Re2File PipeFile
        {
            get
            {
                // Any exception thrown by the sleeve lookup is swallowed, and the property reads
                // as null.
                try
                {
                    return ExcelData.Muffen.GetSleeveFile(Pipe, Sleeve);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        [JsonIgnore]
        public override Re2File SealFile
        {
            get
            {
                var pipe = Pipe;
                // Each failed step gives null. These are a missing seals table, no entry for this
                // pipe, an empty or non-numeric Sleeve such as "abc", or no seal key for that
                // sleeve number.
                if (ExcelData.SealsDirectory == null ||
                    ExcelData.SealsDirectory.SealsPerPipe == null)
                    return null;
                var sealsPerPipe = ExcelData.SealsDirectory.SealsPerPipe.FirstOrDefault(x => x.Pipe == pipe);
                if (sealsPerPipe == null)
                    return null;
                if (string.IsNullOrEmpty(Sleeve))
                    return null;
                if (!int.TryParse(Sleeve, out int sleeve))
                    return null;
                if (!sealsPerPipe.Seals.ContainsKey(sleeve))
                    return null;
                return ExcelData.SealsDirectory.GetSeal(sealsPerPipe.Seals[sleeve]);
            }
        }

        [JsonIgnore]
        public override double DiameterInner
        {
            get
            {
                // A non-numeric Sleeve returns 0 without calling the diameter lookup.
                if (!int.TryParse(Sleeve, out int sleeve))
                    return 0;
                return ExcelDataExtension.GetInnerDiameter(Pipe, sleeve);
            }
        }

        public override void OnAxisDefined()
        {
            if (IgnoreValidateMe)
                return;
            ValidateMe?.Invoke(this);
        }
    }
}
