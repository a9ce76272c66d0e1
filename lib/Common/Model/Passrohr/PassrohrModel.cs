/*
 * Holds the editable state of a fitting pipe and notifies bound views through
 * INotifyPropertyChanged. The geometry file properties are computed on every read from
 * PassrohrType, Diameter and the start and end geometries, and they are left out of JSON. Because
 * of this, each setter of an input raises change events for the file properties that depend on it
 * as well as for itself. Setters compare the new value with the old one and return early when
 * nothing changed, so events fire only on real changes. The constructor writes backing fields
 * directly, giving defaults without raising events.
 */
using Common.Data.ArticleNumbers;
using BrideBex.Common.Data.CadFiles;
using BrideBex.Common.Extensions.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Passrohr.Data;
using Passrohr.Data.Grenzwerte;

namespace Common.Model.Passrohr
{
    public class PassrohrModel : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PassrohrType _passrohrType;

        /// <summary>
        /// Bell and spigot files use fixed geometry types. The type enum is passed as its integer
        /// value.
        /// </summary>
        [JsonIgnore]
        public Re2File GlockeFile => GeometryTypeUtil.GetRe2File(GeometryType.GLM, (int)PassrohrType, Diameter);
        [JsonIgnore]
        public Re2File SpitzeFile => GeometryTypeUtil.GetRe2File(GeometryType.SP, (int)PassrohrType, Diameter);
        /// <summary>
        /// Start and end files follow the chosen geometries, so they change whenever StartGeometry
        /// or EndGeometry is set.
        /// </summary>
        [JsonIgnore]
        public Re2File StartFile => GeometryTypeUtil.GetRe2File(StartGeometry, (int)PassrohrType, Diameter);
        [JsonIgnore]
        public Re2File EndFile => GeometryTypeUtil.GetRe2File(EndGeometry, (int)PassrohrType, Diameter);

        [JsonIgnore]
        public Re2File SealFile
        {
            get
            {
                // The seal file type comes from the FileTypeAttribute on the current PassrohrType
                // value, and the diameter is passed as text.
                var attribute = EnumAttributeHelper.GetAttributeOfType<FileTypeAttribute>(PassrohrType);
                return PassrohrData.GetRe2File((int)PassrohrType, Diameter.ToString(), attribute.FileType);
            }
        }

        public PassrohrType PassrohrType
        {
            get => _passrohrType;
            // Every file property depends on the type, so all five are announced before the type
            // itself.
            set
            {
                if (_passrohrType == value) return;
                _passrohrType = value;
                OnPropertyChanged(nameof(GlockeFile));
                OnPropertyChanged(nameof(SpitzeFile));
                OnPropertyChanged(nameof(StartFile));
                OnPropertyChanged(nameof(EndFile));
                OnPropertyChanged(nameof(SealFile));
                OnPropertyChanged(nameof(PassrohrType));
            }
        }

        /// <summary>
        /// The private field is ignored for JSON; the public NullableDiameter property is what
        /// carries the diameter.
        /// </summary>
        [JsonIgnore]
        private int? _nullableDiameter;

        /// <summary>
        /// Null would map to 0 here. However, the constructor and the NullableDiameter setter both
        /// put a default in place of null, so no path in this class leaves the field null.
        /// </summary>
        [JsonIgnore]
        public int Diameter => NullableDiameter.GetValueOrDefault();

        public int? NullableDiameter
        {
            get => _nullableDiameter;
            // Setting null does not store null. It stores the diameter of the first loaded DN
            // entry, or 300 when none is loaded. Example: with no DN list loaded, setting null
            // stores 300 and Diameter then reads 300.
            set
            {
                // The equality check runs before the null substitution. Because the field is never
                // null, setting null always passes this check and raises every event, even when
                // the default equals the current value.
                if (_nullableDiameter == value) return;
                if (value != null)
                {
                    _nullableDiameter = value;
                    OnPropertyChanged(nameof(GlockeFile));
                    OnPropertyChanged(nameof(SpitzeFile));
                    OnPropertyChanged(nameof(StartFile));
                    OnPropertyChanged(nameof(EndFile));
                    OnPropertyChanged(nameof(SealFile));
                }
                else
                {
                    _nullableDiameter = PassrohrData.DNs.DNs?.FirstOrDefault()?.Diameter ?? 300;
                    OnPropertyChanged(nameof(GlockeFile));
                    OnPropertyChanged(nameof(SpitzeFile));
                    OnPropertyChanged(nameof(StartFile));
                    OnPropertyChanged(nameof(EndFile));
                    OnPropertyChanged(nameof(SealFile));
                }

                // Diameter is derived from NullableDiameter, so both names are announced.
                OnPropertyChanged(nameof(NullableDiameter));
                OnPropertyChanged(nameof(Diameter));
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _length;
        public int Length
        {
            get => _length;
            set
            {
                if (_length == value) return;
                _length = value;
                OnPropertyChanged(nameof(Length));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _totalLength;

        public int TotalLength
        {
            get => _totalLength;
            set
            {
                if (_totalLength == value) return;
                _totalLength = value;
                OnPropertyChanged(nameof(TotalLength));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _sliceAngle;
        public int SliceAngle
        {
            get => _sliceAngle;
            set
            {
                if (_sliceAngle == value) return;
                _sliceAngle = value;
                OnPropertyChanged(nameof(SliceAngle));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PassrohrRubrik _rubrik;
        public PassrohrRubrik Rubrik
        {
            get => _rubrik;
            set
            {
                if (_rubrik == value) return;
                _rubrik = value;
                OnPropertyChanged(nameof(Rubrik));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeometryType _startGeometry;
        public GeometryType StartGeometry
        {
            get => _startGeometry;
            set
            {
                if (_startGeometry == value) return;
                _startGeometry = value;
                OnPropertyChanged(nameof(StartFile));
                OnPropertyChanged(nameof(StartGeometry));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeometryType _endGeometry;
        public GeometryType EndGeometry
        {
            get => _endGeometry;
            set
            {
                if (_endGeometry == value) return;
                _endGeometry = value;
                OnPropertyChanged(nameof(EndFile));
                OnPropertyChanged(nameof(EndGeometry));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _wallThickness;
        public double WallThickness
        {
            get => _wallThickness;
            set
            {
                // Doubles are compared exactly, so any difference, however tiny, raises an event.
                if (_wallThickness == value) return;
                _wallThickness = value;
                OnPropertyChanged(nameof(WallThickness));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _weight;

        public double Weight
        {
            get => _weight;
            set
            {
                if (_weight == value) return;
                _weight = value;
                OnPropertyChanged(nameof(Weight));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _articleNumber;

        public string ArticleNumber
        {
            get => _articleNumber;
            set
            {
                // Uses ordinal comparison, so values that differ only in case count as a change.
                if (string.Equals(_articleNumber, value, StringComparison.Ordinal)) return;
                _articleNumber = value;
                OnPropertyChanged(nameof(ArticleNumber));
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DimensionData _dimensionData;
        public DimensionData DimensionData
        {
            get => _dimensionData;
            set
            {
                // Uses object.Equals, so a DimensionData without its own equality override is
                // compared by reference.
                if (Equals(_dimensionData, value)) return;
                _dimensionData = value;
                OnPropertyChanged(nameof(DimensionData));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RohrStrangModel _strangModel;
        public RohrStrangModel StrangModel
        {
            get => _strangModel;
            set
            {
                if (Equals(_strangModel, value)) return;
                _strangModel = value;
                OnPropertyChanged(nameof(StrangModel));
            }
        }

        /// <summary>
        /// Reads the PipeLengthAttribute on the rubrik passed in, not on this model's Rubrik; no
        /// model state is used.
        /// </summary>
        public int GetDefaultLength(PassrohrRubrik rubrik)
        {
            var attribute = EnumAttributeHelper.GetAttributeOfType<PipeLengthAttribute>(rubrik);
            return attribute.DefaultLength;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the default comparer finds the values equal.
        /// Otherwise it stores the value and raises an event named after the calling member.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _azimuthPipeRotation;

        public double AzimuthPipeRotation
        {
            get => _azimuthPipeRotation;
            set
            {
                if (_azimuthPipeRotation == value) return;
                _azimuthPipeRotation = value;
                OnPropertyChanged(nameof(AzimuthPipeRotation));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _polarPipeRotation;

        public double PolarPipeRotation
        {
            get => _polarPipeRotation;
            set
            {
                if (_polarPipeRotation == value) return;
                _polarPipeRotation = value;
                OnPropertyChanged(nameof(PolarPipeRotation));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _maxLength;

        public double MaxLength
        {
            get => _maxLength;
            set
            {
                if (_maxLength == value) return;
                _maxLength = value;
                OnPropertyChanged(nameof(MaxLength));
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _minLength;

        public double MinLength
        {
            get => _minLength;
            set
            {
                if (_minLength == value) return;
                _minLength = value;
                OnPropertyChanged(nameof(MinLength));
            }
        }

        /// <summary>
        /// Copies the settable values into a new instance that has no subscribers, so the events
        /// the setters raise during initialization reach no handler. StrangModel is copied as a
        /// reference, so the clone and the original share one RohrStrangModel. TotalLength and
        /// DimensionData are not copied and keep their defaults.
        /// </summary>
        public PassrohrModel Clone()
        {
            return new PassrohrModel
            {
                NullableDiameter = NullableDiameter,
                ArticleNumber = ArticleNumber,
                EndGeometry = EndGeometry,
                Length = Length,
                PropertyChanged = null,
                Rubrik = Rubrik,
                SliceAngle = SliceAngle,
                StartGeometry = StartGeometry,
                WallThickness = WallThickness,
                Weight = Weight,
                PassrohrType = PassrohrType,
                AzimuthPipeRotation = AzimuthPipeRotation,
                PolarPipeRotation = PolarPipeRotation,
                MaxLength = MaxLength,
                MinLength = MinLength,
                StrangModel = StrangModel,
            };
        }

        #region Constructor
        
        /// <summary>
        /// Fields are set directly so that construction raises no events. Start and end geometry
        /// begin as UNKNOWN. The diameter uses the same fallback as the NullableDiameter setter:
        /// the first loaded DN, or 300.
        /// </summary>
        public PassrohrModel()
        {
            _passrohrType = PassrohrType.CENTUB;
            _nullableDiameter = PassrohrData.DNs.DNs?.FirstOrDefault()?.Diameter ?? 300;
            _startGeometry = GeometryType.UNKNOWN;
            _endGeometry = GeometryType.UNKNOWN;
            // Each model gets its own RohrStrangModel instance.
            _strangModel = new RohrStrangModel();
        }

        #endregion
    }
}
