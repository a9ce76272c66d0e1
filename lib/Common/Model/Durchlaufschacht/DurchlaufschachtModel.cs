/*
 * Models a Durchlaufschacht element whose dimensions come from its Type string. Setting Type
 * parses it as DN<diameter>-<wall>-<height> into Diameter, WallThickness and Height, or resets all
 * three to 0. It then raises PropertyChanged for each dependent value and finally fires
 * TypeChanged. The geometry values (sleeve heights, inlet and outlet offsets, Length) are computed
 * on every read from the Re2File looked up by diameter and type, and read 0 when that lookup
 * returns null. The anchor offsets add values from the anchor position table. The other properties
 * are stored values whose setters raise PropertyChanged only when the value actually changes.
 */
using System;
using System.Linq;
using Common.Data;
using Common.Data.Extensions;
using Common.Data.Seals;
using Common.Model.Elements;
using Common.ManholeUtil;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Common.Model;
using PropertyChanged;

namespace Common.Model.Durchlaufschacht
{
    [Elements.BauteilType(Common.ManholeUtil.BauteilType.APT_Durchlaufschacht)]
    public class DurchlaufschachtModel : ElementModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Fields carry DoNotNotify so Fody does not weave notifications over
        /// the hand-written setters.
        /// </summary>
        [DoNotNotify] private string type = string.Empty;

        /// <summary>
        /// Raised with the model itself as the very last step of the Type setter, after every
        /// PropertyChanged notification, so handlers see fully updated values.
        /// </summary>
        public event Action<DurchlaufschachtModel> TypeChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public DimensionData DimensionData;

        [JsonIgnore]
        public BrideBex.Common.Data.CadFiles.Re2File DurchlaufschachtFile
        {
            get
            {
                // A diameter of 0, as left by Reset or by a Type that does not parse, skips the
                // file lookup entirely.
                if (this.Diameter == 0)
                    return null;

                // The key is the diameter as text plus the full type string, e.g. Type
                // "DN1000-120-500" looks up "1000" with "DN1000-120-500".
                return Common.Data.ExcelData.Base.GetRe2File(this.Diameter.ToString(), this.Type);
            }
        }

        [JsonIgnore]
        public BrideBex.Common.Data.CadFiles.Re2File SealFile
        {
            get
            {
                // Returns null at whichever stage is missing: no seals directory or list, no entry
                // for the "Centub" pipe, or no seal listed for this diameter.
                if (ExcelData.SealsDirectory == null || ExcelData.SealsDirectory.SealsPerPipe == null)
                    return null;

                var pipeSeals = ExcelData.SealsDirectory.SealsPerPipe.FirstOrDefault(x => x.Pipe == "Centub");
                if (pipeSeals == null)
                    return null;

                if (!pipeSeals.Seals.ContainsKey(this.Diameter))
                    return null;

                return ExcelData.SealsDirectory.GetSeal(pipeSeals.Seals[this.Diameter]);
            }
        }

        public override double SleeveHeightTop
        {
            get
            {
                // Reads 0 whenever no Re2File is found, for example while Diameter is 0.
                var file = this.DurchlaufschachtFile;
                if (file == null)
                    return 0;
                else
                    return this.DurchlaufschachtFile.SleeveHeightTop;
            }
        }

        public override double SleeveHeightBottom
        {
            get
            {
                var file = this.DurchlaufschachtFile;
                if (file == null)
                    return 0;
                else
                    return this.DurchlaufschachtFile.SleeveHeightBottom;
            }
        }

        /// <summary>
        /// The inlet offset is the file's MinPoint.Y, truncated to int; AuslaufOffsetX uses
        /// MaxPoint.Y in the same way.
        /// </summary>
        public int EinlaufOffsetX
        {
            get
            {
                var file = this.DurchlaufschachtFile;
                if (file == null)
                    return 0;
                else
                    return (int)this.DurchlaufschachtFile.MinPoint.Y;
            }
        }

        public int AuslaufOffsetX
        {
            get
            {
                var file = this.DurchlaufschachtFile;
                if (file == null)
                    return 0;
                else
                    return (int)this.DurchlaufschachtFile.MaxPoint.Y;
            }
        }

        /// <summary>
        /// Adds magnitudes, so signs don't cancel: MinPoint.Y -600 and MaxPoint.Y 650 give offsets
        /// -600 and 650 and a Length of 1250.
        /// </summary>
        public double Length => Math.Abs(this.EinlaufOffsetX) + Math.Abs(this.AuslaufOffsetX);

        public override string Type
        {
            get => this.type;
            set
            {
                // An ordinally equal value returns early, so nothing is reparsed or announced.
                if (string.Equals(type, value, StringComparison.Ordinal))
                    return;

                type = value;
                // Dimensions are parsed before the notifications, so the values announced below
                // already follow the new diameter.
                this.UpdateFromType();

                // ArticleNumber is announced here and also by both knick angle setters.
                OnPropertyChanged(nameof(ArticleNumber));

                OnPropertyChanged(nameof(DurchlaufschachtFile));
                OnPropertyChanged(nameof(SleeveHeightTop));
                OnPropertyChanged(nameof(SleeveHeightBottom));
                OnPropertyChanged(nameof(EinlaufOffsetX));
                OnPropertyChanged(nameof(BellSleeveHeight));
                OnPropertyChanged(nameof(BellHeight));
                OnPropertyChanged(nameof(EinlaufAnkerOffset));
                OnPropertyChanged(nameof(Length));
                OnPropertyChanged(nameof(AuslaufOffsetX));
                OnPropertyChanged(nameof(AuslaufAnkerOffset));

                OnPropertyChanged(nameof(Type));

                // Fired only after the dimensions are parsed and all notifications are sent.
                this.TypeChanged?.Invoke(this);
            }
        }

        [DoNotNotify] private VersetzhuelsenType versetzhuelse = VersetzhuelsenType.NONE;
        [DoNotNotify] private string versetzhuelseType = "";
        [DoNotNotify] private int versetzhuelseCount = 0;

        public VersetzhuelsenType Versetzhuelse
        {
            get => this.versetzhuelse;
            set
            {
                if (this.versetzhuelse == value)
                    return;

                this.versetzhuelse = value;
                OnPropertyChanged(nameof(this.Versetzhuelse));
            }
        }

        public string VersetzhuelseType
        {
            get => this.versetzhuelseType;
            set
            {
                if (string.Equals(versetzhuelseType, value, StringComparison.Ordinal))
                    return;

                versetzhuelseType = value;
                OnPropertyChanged(nameof(this.VersetzhuelseType));
            }
        }

        public int VersetzhuelseCount
        {
            get => this.versetzhuelseCount;
            set
            {
                if (versetzhuelseCount == value)
                    return;

                versetzhuelseCount = value;
                OnPropertyChanged(nameof(this.VersetzhuelseCount));
            }
        }

        [DoNotNotify] private int ringDiameter = 0;

        public int RingDiameter
        {
            get => this.ringDiameter;
            set
            {
                if (this.ringDiameter == value)
                    return;

                this.ringDiameter = value;
                OnPropertyChanged(nameof(this.RingDiameter));
            }
        }
        [DoNotNotify] private int ringWallThickness = 0;

        public int RingWallThickness
        {
            get => this.ringWallThickness;
            set
            {
                if (this.ringWallThickness == value)
                    return;

                this.ringWallThickness = value;
                OnPropertyChanged(nameof(this.RingWallThickness));
            }
        }
        [DoNotNotify] private int ringSleeveHeightTop = 0;
        public int RingSleeveHeightTop
        {
            get => this.ringSleeveHeightTop;
            set
            {
                if (this.ringSleeveHeightTop == value)
                    return;

                this.ringSleeveHeightTop = value;
                OnPropertyChanged(nameof(this.RingSleeveHeightTop));
            }
        }

        [DoNotNotify] private double gradient = 0;

        public double Gradient
        {
            get => this.gradient;
            set
            {
                // Exact comparison: any different double, however small the difference, is stored
                // and announced.
                if (this.gradient == value)
                    return;

                this.gradient = value;
                OnPropertyChanged(nameof(this.Gradient));
            }
        }

        [DoNotNotify] private double einlaufKnickAngle = 0;

        public double EinlaufKnickAngle
        {
            get => this.einlaufKnickAngle;
            set
            {
                if (this.einlaufKnickAngle == value)
                    return;

                this.einlaufKnickAngle = value;
                // Changing either knick angle also announces ArticleNumber before the angle
                // itself.
                OnPropertyChanged(nameof(ArticleNumber));
                OnPropertyChanged(nameof(this.EinlaufKnickAngle));
            }
        }
        [DoNotNotify] private int einlaufKnickDistance = 0;

        public int EinlaufKnickDistance
        {
            get => this.einlaufKnickDistance;
            set
            {
                if (this.einlaufKnickDistance == value)
                    return;

                this.einlaufKnickDistance = value;
                OnPropertyChanged(nameof(this.EinlaufKnickDistance));
            }
        }
        [DoNotNotify] private double auslaufKnickAngle = 0;

        public double AuslaufKnickAngle
        {
            get => this.auslaufKnickAngle;
            set
            {
                if (this.auslaufKnickAngle == value)
                    return;

                this.auslaufKnickAngle = value;
                OnPropertyChanged(nameof(ArticleNumber));
                OnPropertyChanged(nameof(this.AuslaufKnickAngle));
            }
        }

        [DoNotNotify] private int auslaufKnickDistance = 0;

        public int AuslaufKnickDistance
        {
            get => this.auslaufKnickDistance;
            set
            {
                if (this.auslaufKnickDistance == value)
                    return;

                this.auslaufKnickDistance = value;
                OnPropertyChanged(nameof(this.AuslaufKnickDistance));
            }
        }

        /// <summary>
        /// Added into EinlaufAnkerOffset.
        /// </summary>
        public double BellHeight { get; set; }

        public double BellSleeveHeight { get; set; }

        [DoNotNotify] private double altitude = 0;

        /// <summary>
        /// Default 0
        /// </summary>
        public double Altitude
        {
            get => this.altitude;
            set
            {
                if (this.altitude == value)
                    return;

                this.altitude = value;
                OnPropertyChanged(nameof(this.Altitude));
            }
        }

        public double EinlaufAnkerOffset
        {
            get
            {
                // Inlet offset plus the table's "glocke_abstand" value for this type plus
                // BellHeight, e.g. -600 + 50 + 100 = -450.
                double anchorPosition = Common.Data.Extensions.AnchorPositionExtension.GetAnchorPosition("Durchlaufschacht", this.Type, "glocke_abstand");

                return this.EinlaufOffsetX + anchorPosition + this.BellHeight;
            }
        }

        public double AuslaufAnkerOffset
        {
            get
            {
                // Outlet offset minus the table's "rand_abstand" value for this type, e.g. 650 -
                // 40 = 610.
                double anchorPosition = Common.Data.Extensions.AnchorPositionExtension.GetAnchorPosition("Durchlaufschacht", this.Type, "rand_abstand");

                return this.AuslaufOffsetX - anchorPosition;
            }
        }

        /// <summary>
        /// Not anchored, so the pattern may sit anywhere in the type string; the groups are
        /// diameter, wall thickness and height.
        /// </summary>
        Regex TypeRegex = new Regex(@"DN([0-9]+)-([0-9]+)-([0-9]+)");
        private void UpdateFromType()
        {
            // Every failure path resets all three dimensions, so no value from an earlier type
            // survives a bad one. A digit run too large for int fails TryParse and also resets.
            if (string.IsNullOrEmpty(this.Type))
            {
                this.Reset();
                return;
            }

            var match = this.TypeRegex.Match(this.Type);
            if (!match.Success)
            {
                this.Reset();
                return;
            }

            if (!int.TryParse(match.Groups[1].Value, out int diameter))
            {
                this.Reset();
                return;
            }

            if (!int.TryParse(match.Groups[2].Value, out int wallThickness))
            {
                this.Reset();
                return;
            }

            if (!int.TryParse(match.Groups[3].Value, out int height))
            {
                this.Reset();
                return;
            }

            // Assigned only after all three numbers parse, so the dimensions always change
            // together.
            this.Diameter = diameter;
            this.WallThickness = wallThickness;
            this.Height = height;
        }

        /// <summary>
        /// Zeroes the dimensions, which makes DurchlaufschachtFile null and the file-based values
        /// read 0. Reset raises no notifications of its own.
        /// </summary>
        public void Reset()
        {
            this.Diameter = 0;
            this.WallThickness = 0;
            this.Height = 0;
        }

        /// <summary>
        /// Callers pass nameof(...), so the names match the properties.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
