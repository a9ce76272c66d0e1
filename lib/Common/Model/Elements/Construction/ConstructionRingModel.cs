/*
 * ConstructionRingModel is a ring element whose Diameter and Height are parsed from its Type text.
 * Its heights and wall thickness are measured from the bounding points of a CAD file looked up by
 * diameter and type. Setting a new Type runs SetValues. A parsable type sets both numbers and
 * raises the static HeightChanged and TypeChanged events; any other text zeroes them through Reset
 * with no events. Types containing "Ruhepodest" also expose platform files and paths, and the wall
 * thickness is then taken from the 350 file when it exists.
 */
using Common.Data;
using Common.ManholeUtil;
using Newtonsoft.Json;
using BrideBex.Common.Data.CadFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Common.Model.Elements.Construction
{
    [BauteilType(BauteilType.APT_Schachtring)]
    public class ConstructionRingModel : ElementModel, INotifyPropertyChanged
    {
        public static event Action HeightChanged;
        public static event Action<ConstructionRingModel> TypeChanged;
        /// <summary>
        /// Unanchored, so "DN1000-500" matches with 1000 and 500 even inside longer text. The
        /// trailing "*" lets group 2 match nothing, as in "DN1000-", which leaves it empty and
        /// makes SetValues reset.
        /// </summary>
        private readonly Regex REGEX = new Regex(@"DN([0-9]+)-([0-9]+)*");
        private string type = string.Empty;

        [JsonIgnore]
        private Re2File Re2File
        {
            // The file is looked up again on every access, and getters below read it several
            // times.
            get
            {
                return ExcelData.Construction.GetRe2File(Diameter.ToString(), Type);
            }
        }
        [JsonIgnore]
        public List<Re2File> RingFile => new List<Re2File>() { Re2File };
        [JsonIgnore]
        public override double SleeveHeightBottom
        {
            get
            {
                if (Re2File == null)
                {
                    return 0;
                }
                // Truncates before taking the absolute value: MinPoint.Y -120.7 becomes -120 and
                // then 120.
                return Math.Abs((int)Re2File.MinPoint.Y);
            }
        }
        [JsonIgnore]
        public override double SleeveHeightTop
        {
            get
            {
                if (Re2File == null)
                {
                    return 0;
                }
                // Depth below the origin plus the top extent minus Height, without truncation. For
                // example MinPoint.Y -100, MaxPoint.Y 700 and Height 500 give 300.
                return Math.Abs(Re2File.MinPoint.Y) + Re2File.MaxPoint.Y - Height;
            }
        }
        [JsonIgnore]
        public override int WallThickness
        {
            get
            {
                // The width is the X extent of the file, truncated to int.
                if (IsRuhepodest && Ruhepodest350File != null)
                {
                    return (int)(Ruhepodest350File.MaxPoint.X - Ruhepodest350File.MinPoint.X);
                }
                if (Re2File == null)
                {
                    return 0;
                }
                return (int)(Re2File.MaxPoint.X - Re2File.MinPoint.X);
            }
        }
        public int Index { get; set; } = 0;
        public override string Type
        {
            get => type;
            set
            {
                // Ordinal equality means re-assigning the same type does not re-parse or raise
                // events.
                if (string.Equals(type, value, StringComparison.Ordinal))
                    return;
                type = value;
                SetValues();
            }
        }

        [JsonIgnore]
        public bool IsRuhepodest => Type.Contains("Ruhepodest");
        [JsonIgnore]
        public string RuhepodestDeckelPath => ExcelData.Construction.GetRuhepodestRe2File(Diameter, Type).RuhepodestDeckelPath;
        [JsonIgnore]
        public string RuhePodestDeckelStiftPath => ExcelData.Construction.GetRuhepodestRe2File(Diameter, Type).RuhePodestDeckelStiftPath;
        [JsonIgnore]
        public string RuhePodestDeckelWinkelPath => ExcelData.Construction.GetRuhepodestRe2File(Diameter, Type).RuhePodestDeckelWinkelPath;
        [JsonIgnore]
        public Re2File Ruhepodest150File => ExcelData.Construction.GetRuhepodestRe2File(Diameter, Type)._150;
        [JsonIgnore]
        public Re2File Ruhepodest350File => ExcelData.Construction.GetRuhepodestRe2File(Diameter, Type)._350;

        public void SetValues()
        {
            if (string.IsNullOrEmpty(Type))
            {
                Reset();
            }
            else
            {
                var match = REGEX.Match(Type);
                if (!match.Success)
                {
                    Reset();
                }
                else
                {
                    if (!int.TryParse(match.Groups[1].Value, out int diameter))
                    {
                        Reset();
                    }
                    else if (!int.TryParse(match.Groups[2].Value, out int height))
                    {
                        Reset();
                    }
                    else
                    {
                        // Both values are stored before either event is raised, so handlers see
                        // the parsed diameter and height.
                        Diameter = diameter;
                        Height = height;
                        HeightChanged?.Invoke();
                        TypeChanged?.Invoke(this);
                    }
                }
            }
        }

        public void Reset()
        {
            // Raises neither HeightChanged nor TypeChanged.
            Diameter = 0;
            Height = 0;
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
