/*
 * Models the top element of a manhole (cone or cover plate), whose Type string supplies Diameter
 * and Height. Geometry such as sleeve heights, upper diameter, wall thickness and upper center
 * offset is read on demand from a TopFile looked up by diameter and type. When Diameter is 0, no
 * file is looked up and all of these values are 0. Setting Type parses it, announces every derived
 * property, then raises TypeChanged. GetAnchor picks the anchor placement type from the height
 * rather than from the class attribute.
 */
using Common.Data;
using Common.ManholeUtil;
using Common.Model.Elements.Anker;
using Common.Model.Elements.Top;
using Common.Model.Interfaces;
using Common.Model.Utils;
using Newtonsoft.Json;
using BrideBex.Common.Data.CadFiles;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Common.Model.Elements
{
    [BauteilType(BauteilType.APT_Konus)]
    public class TopModel : ElementModel, INotifyPropertyChanged
    {

        /// <summary>
        /// Looked up again on every read, and each derived getter below reads it several times.
        /// </summary>
        [JsonIgnore]
        public Re2File TopFile
        {
            get { return Diameter == 0
                    ? null
                    : Common.Data.ExcelData.TopDirectoryData.Top.GetRe2File(Diameter.ToString(), Type); }
        }

        [JsonIgnore]
        public override double SleeveHeightTop
        {
            get
            {
                if (TopFile == null)
                    return 0;

                return TopFile.SleeveHeightTop;
            }
        }

        [JsonIgnore]
        public override double SleeveHeightBottom
        {
            get
            {
                if (TopFile == null)
                    return 0;

                return TopFile.SleeveHeightBottom;
            }
        }

        [JsonIgnore]
        public override int UpperDiameter
        {
            get
            {
                if (TopFile == null)
                    return 0;

                // The cast truncates MinRadius before doubling. For example, 312.7 becomes 312,
                // which gives 624.
                return (int)TopFile.MinRadius * 2;
            }
        }

        [JsonIgnore]
        public override int WallThickness
        {
            get
            {
                if (TopFile == null)
                    return 0;

                // Integer math: a MaxRadius of 400.9 and a Diameter of 625 give 400 − 312 = 88.
                return (int)TopFile.MaxRadius - Diameter / 2;
            }
        }

        /// <summary>
        /// The X of the last point of the second profile, truncated to an int and then returned as
        /// a double. It falls back to 0 when there is no file, fewer than two profiles, or an empty
        /// profile.
        /// </summary>
        [JsonIgnore]
        public double UpperCenterXOffset
        {
            get
            {
                if (TopFile == null)
                    return 0;

                if (TopFile.Profiles.Count < 2)
                    return 0;

                if (TopFile.GetProfile(1).Size() <= 0)
                    return 0;

                int lastPointIndex = TopFile.GetProfile(1).Size() - 1;
                return (int)TopFile.GetProfile(1).GetPoint(lastPointIndex).X;
            }
        }

        /// <summary>
        /// Raised once per effective Type change, after all PropertyChanged notifications.
        /// </summary>
        public event Action<TopModel> TypeChanged;

        private int _angle = 0;
        public int Angle
        {
            get { return _angle; }
            set
            {
                if (_angle == value)
                    return;

                _angle = value;
                NotifyPropertyChanged(nameof(Angle));
            }
        }
        private string type = string.Empty;
        public override string Type
        {
            get { return type; }
            set
            {
                if (string.Equals(type, value, StringComparison.Ordinal))
                    return;

                // As in the base model, Diameter and Height are parsed before the derived values are
                // announced.
                type = value;
                UpdateFromType();
                NotifyPropertyChanged(nameof(TopFile));
                NotifyPropertyChanged(nameof(SleeveHeightTop));
                NotifyPropertyChanged(nameof(SleeveHeightBottom));
                NotifyPropertyChanged(nameof(UpperDiameter));
                NotifyPropertyChanged(nameof(WallThickness));
                NotifyPropertyChanged(nameof(UpperCenterXOffset));
                NotifyPropertyChanged(nameof(Type));
                // Height is a base auto-property with no notification of its own, so it is
                // announced here. Diameter gets no separate event.
                NotifyPropertyChanged(nameof(Height));
                TypeChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// Case-insensitive substring test, so "DN625-RIKO" and "riko-h200" both return true.
        /// </summary>
        public bool IsRiko()
        {
            if (string.IsNullOrEmpty(Type))
                return false;

            return Type.ToLower().Contains("riko");
        }

        private CustomIndexableObservableCollection<CoverRingModel> _coverRings = new CustomIndexableObservableCollection<CoverRingModel>();
        public CustomIndexableObservableCollection<CoverRingModel> CoverRings
        {
            get { return _coverRings; }
            set
            {
                if (Equals(_coverRings, value))
                    return;

                _coverRings = value;
                NotifyPropertyChanged(nameof(CoverRings));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With the trailing "*", the height group may match nothing. "DN625-H" still matches, but
        /// group 2 is empty, so TryParse fails and Reset runs.
        /// </summary>
        Regex TypeRegex = new Regex("DN([0-9]+)-H([0-9]+)*");

        private void UpdateFromType()
        {
            if (string.IsNullOrEmpty(Type))
            {
                Reset();
                return;
            }

            Match match = TypeRegex.Match(Type);
            if (!match.Success)
            {
                Reset();
                return;
            }

            if (!int.TryParse(match.Groups[1].Value, out int diameter))
            {
                Reset();
                return;
            }
            if (!int.TryParse(match.Groups[2].Value, out int height))
            {
                Reset();
                return;
            }

            Diameter = diameter;
            Height = height;
        }

        /// <summary>
        /// Clears the cover rings and sets Diameter to 0, which makes TopFile null. Height keeps
        /// its previous value.
        /// </summary>
        private void Reset()
        {
            CoverRings.Count = 0;
            Diameter = 0;
        }

        public override Anchor GetAnchor(double zTransform, int count)
        {
            // A height of 150 or less places anchors as a cover plate, and more as a cone. For
            // example, H150 gives APT_Abdeckplatte and H151 gives APT_Konus.
            BauteilType type = Height <= 150 ? BauteilType.APT_Abdeckplatte : BauteilType.APT_Konus;

            Anchor anchor = Utils.AnchorUtil.GetAnchorFile(this);
            for (int index = 0; index < count; ++index)
            {
                anchor.Locations.Add(AnchorUtils.GetAnchorLocation(this, zTransform, index, type));
            }

            return anchor;
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
