/*
 * Holds the full configuration of one manhole: heights, diameter, construction type, sub-models
 * for base, top, construction, data, styles and export defaults. Changing ConstructionType reaches
 * its own PropertyChanged handler, which derives Diameter from the trailing digits of the type
 * name or resets it to zero. The model can be serialized to Base64-encoded JSON for a view, and it
 * is cloned through a JSON round trip. Validity comes from the base part, and a change
 * notification for it is raised on request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Common.ManholeUtil;
using Common.Model.Albelio;
using Common.Model.Data;
using Common.Model.Durchlaufschacht;
using Common.Model.Elements;
using Common.Model.Elements.Construction;
using Common.Model.Extensions;
using Common.Model.Interfaces;
using Common.Model.Passrohr;
using Albelio.Data;
using Newtonsoft.Json;
using PropertyChanged;
using PrimaConfiguratorApi.Exporter;

namespace Common.Model
{
    /// <summary>
    /// Default values for export settings, exposed through getter methods of IExportDefaults; each
    /// getter returns its matching property.
    /// </summary>
    public class ExportDefaults : IExportDefaults
    {
        public string BetonGuete { get; set; } = "C40/50";
        public string Umweltklasse { get; set; } = "XA1";
        public string Winkeleingabe { get; set; } = "Grad";
        public string Endschacht { get; set; } = "False";
        public string Gewaehlte_Gerinnehoehe { get; set; } = "Frei wählbar";
        public string GerinneTyp { get; set; } = "Standardgerinne";
        public int MindestBetonUeberdeckungInnen { get; set; } = 20;
        public bool AnzahlDerGerinneteile { get; set; } = false;

        public string GetBetonGuete() => BetonGuete;
        public string GetUmweltklasse() => Umweltklasse;
        public string GetWinkeleingabe() => Winkeleingabe;
        public string GetGerinneTyp() => GerinneTyp;
        public int GetMindestBetonUeberdeckungInnen() => MindestBetonUeberdeckungInnen;
        public string GetGewaehlteGerinnehoehe() => Gewaehlte_Gerinnehoehe;
        public bool GetAnzahlDerGerinneteile() => AnzahlDerGerinneteile;
    }

    public class ManholeModel : INotifyPropertyChanged, IValidity
    {
        public bool IsModified { get; set; } = false;
        public ManholeModel()
        {
            // Subscribes to its own event so a reported ConstructionType change updates the
            // diameter.
            PropertyChanged += ManholeModel_PropertyChanged;
        }

        private void ManholeModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ConstructionType))
            {
                UpdateFromConstructionType();
            }
        }

        public double TotalHeight { get; set; } = 0;
        public double RemainingHeight { get; set; } = 0;
        public double TargetHeight { get; set; } = 0;
        public double ConstructionOffset { get; set; } = 0;
        /// <summary>
        /// With TargetHeight 3000 and CoverHeight 200 this gives 2800.
        /// </summary>
        public double ManholeTargetHeight { get => TargetHeight - CoverHeight; }
        public int Diameter { get; set; } = 0;
        public double Direction { get; set; } = 0;
        public string ConstructionType { get; set; }
        /// <summary>
        /// A public field rather than a property, yet it is still included in JSON serialization
        /// and in Clone.
        /// </summary>
        public List<double> DimensionPoints = new List<double>();
        public double CoverHeight { get; set; } = 0;
        public ManholeType ManholeType { get; set; } = ManholeType.UNKNOWN;

        public BaseModel Base { get; set; } = new BaseModel();
        public TopModel Top { get; set; } = new TopModel();
        public ConstructionModel Construction { get; set; } = new ConstructionModel();
        public ManholeDataModel Data { get; set; } = new ManholeDataModel();
        public StyleModel Styles { get; set; } = new StyleModel();

        public event PropertyChangedEventHandler PropertyChanged;
        public string UIVersion { get; set; }
        public ExportDefaults ExportDefaults { get; set; } = new ExportDefaults();
        public DurchlaufschachtModel Durchlaufschacht { get; set; } = new DurchlaufschachtModel();
        public AlbelioModel Albelio { get; set; } = new AlbelioModel();
        public PassrohrModel Passrohr { get; set; } = new PassrohrModel();

        private void UpdateFromConstructionType()
        {
            UpdateInternalDiameter();
        }

        /// <summary>
        /// Clears only Diameter; the other properties keep their values.
        /// </summary>
        public void Reset()
        {
            Diameter = 0;
        }

        public string GetViewConfiguration()
        {
            var jsonString = string.Empty;
            try
            {
                // On a serialization failure jsonString stays empty, and that empty string is
                // still encoded and returned, so callers never see the exception.
                jsonString = JsonConvert.SerializeObject(this);
            }
            catch (Exception)
            {
                //Error: Is not in JSON format
            }

            return Base64Encode(jsonString);
        }

        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Computed from the base part, so changes do not notify by themselves; UpdateIsValid
        /// raises the notification for it.
        /// </summary>
        public bool IsValid { get => Base.IsValid; }
        public string InvalidMessage { get; set; }

        public void UpdateIsValid()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsValid)));
        }

        public ManholeModel Clone()
        {
            var jsonString = JsonConvert.SerializeObject(this);
            // Replace makes the deserializer build new objects and lists instead of filling the
            // ones the constructor already created, so the copy shares no sub-models with the
            // original.
            return JsonConvert.DeserializeObject<ManholeModel>(jsonString, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });

        }

        private void UpdateInternalDiameter()
        {
            if (ConstructionType == null)
            {
                Reset();
                return;
            }

            // Takes the trailing digits of the type name: a name ending in 1000 gives Diameter
            // 1000, and a name without trailing digits resets it to 0.
            var match = Regex.Match(ConstructionType, @"\d+$");
            if (!match.Success)
            {
                Reset();
                return;
            }

            int diameter;
            // A digit run too long for int fails TryParse and also resets the diameter.
            if (!int.TryParse(match.Value, out diameter))
            {
                Reset();
                return;
            }

            Diameter = diameter;
        }
    }
}
