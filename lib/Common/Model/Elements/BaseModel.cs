/*
 * Holds the editable state of a base element and raises change notifications so bound views can
 * follow it. Setting Type parses diameter, wall thickness and height from the code, and the
 * diameter together with the code selects the CAD profile (BaseFile) from which the sleeve heights
 * and Bottom are read. The main outlet and inlet are picked out of Connections, and their
 * diameters, altitudes and angles feed BermHeight and BanquetRaiseConnectionAngle according to the
 * BanquetRaiseTop mode. Each setter returns early on an unchanged value, then raises events for
 * itself and for the computed properties that depend on it, because those computed properties have
 * no setters of their own.
 */
using Common.Model.Elements.Base;
using Common.Model.Elements.Construction;
using Common.Model.Interfaces;
using Common.Model.Utils;
using BrideBex.Common.Data.CadFiles;
using System;
using System.ComponentModel;
using System.Linq;
using Common.ManholeUtil;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Common.Data;
using Common.Model.Elements.Top;

namespace Common.Model.Elements
{
    [BauteilType(BauteilType.APT_Unterteil)]
    public partial class BaseModel : ElementModel, INotifyPropertyChanged, IValidity
    {
        /// <summary>
        /// Matches "DN&lt;diameter&gt;-&lt;wall thickness&gt;-&lt;height&gt;" anywhere in the type
        /// code, unanchored, so text before or after the pattern is ignored. Example:
        /// "DN1000-120-800" gives 1000, 120 and 800.
        /// </summary>
        private Regex TypeRegex = new Regex("DN([0-9]+)-([0-9]+)-([0-9]+)");

        /// <summary>
        /// Starts out valid, so a new model reports no error until something sets this to false.
        /// </summary>
        private bool _isValid = true;
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                if (_isValid == value)
                    return;

                _isValid = value;
                // No name is passed, so CallerMemberName fills in "IsValid".
                NotifyPropertyChanged();
            }
        }
        private bool _isAlbelio = false;
        /// <summary>
        /// Changing this switches ArticleNumber between AlbelioArticleNumber and the type-derived
        /// number, so ArticleNumber is notified as well.
        /// </summary>
        public bool IsAlbelio
        {
            get { return _isAlbelio; }
            set
            {
                if (_isAlbelio == value)
                    return;

                _isAlbelio = value;
                NotifyPropertyChanged(nameof(ArticleNumber));
                NotifyPropertyChanged(nameof(IsAlbelio));
            }
        }

        private string _albelioArticleNumber = string.Empty;
        public string AlbelioArticleNumber
        {
            get { return _albelioArticleNumber; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing only the letter case still
                // counts as a change and raises the events.
                if (string.Equals(_albelioArticleNumber, value, StringComparison.Ordinal))
                    return;

                _albelioArticleNumber = value;
                NotifyPropertyChanged(nameof(ArticleNumber));
                NotifyPropertyChanged(nameof(AlbelioArticleNumber));
            }
        }

        /// <summary>
        /// When IsAlbelio is set, the value typed into AlbelioArticleNumber wins over the number looked
        /// up from the type code.
        /// </summary>
        public override string ArticleNumber
        {
            get
            {
                if (IsAlbelio)
                    return AlbelioArticleNumber;
                return base.ArticleNumber;
            }
        }

        /// <summary>
        /// Starts as null, so the first assignment of an empty string still raises an event,
        /// because null and "" are not equal here.
        /// </summary>
        private string _invalidMessage;
        public string InvalidMessage
        {
            get { return _invalidMessage; }
            set
            {
                if (string.Equals(_invalidMessage, value, StringComparison.Ordinal))
                    return;

                _invalidMessage = value;
                NotifyPropertyChanged(nameof(InvalidMessage));
            }
        }

        private BaseType _selectedBaseType = BaseType.MASSSCHACHT;
        public BaseType SelectedBaseType
        {
            get { return _selectedBaseType; }
            set
            {
                if (_selectedBaseType == value)
                    return;

                _selectedBaseType = value;
                NotifyPropertyChanged(nameof(SelectedBaseType));
                // Raises SelectedBaseType a second time through ForceNotify, so listeners see the
                // event twice.
                ForceNotify("SelectedBaseType");
                // Tells the connection list to report its count again once the base type changes.
                Connections.NotifyCount();
            }
        }

        /// <summary>
        /// Raises the event without any equality check, so callers can force bindings to re-read a
        /// property whose value did not change.
        /// </summary>
        public void ForceNotify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raised by the Type setter after the property events for the new code have been sent.
        /// </summary>
        public event Action<BaseModel> TypeChanged;


        [JsonIgnore]
        public Re2File BaseFile
        {
            // Recomputed on every read, so each getter below that reads it more than once does
            // more than one lookup. Diameter comes from the type code, so it is 0 until a valid
            // type is set.
            get { return Common.Data.ExcelData.Base.GetRe2File(Diameter.ToString(), Type); }
        }

        private bool _useBaseFile = true;
        public bool UseBaseFile
        {
            get { return _useBaseFile; }
            set
            {
                if (_useBaseFile == value)
                    return;

                // Bottom reads this flag, so it is announced along with MaxBanquetRaise.
                _useBaseFile = value;
                NotifyPropertyChanged(nameof(Bottom));
                NotifyPropertyChanged(nameof(MaxBanquetRaise));
                NotifyPropertyChanged(nameof(UseBaseFile));
            }
        }

        [JsonIgnore]
        public override double SleeveHeightTop
        {
            get
            {
                // The null check and the return read BaseFile separately, so a valid result takes
                // two profile lookups.
                if (BaseFile == null)
                    return 0;

                return BaseFile.SleeveHeightTop;
            }
        }

        [JsonIgnore]
        public override double SleeveHeightBottom
        {
            get
            {
                if (BaseFile == null)
                    return 0;

                return BaseFile.SleeveHeightBottom;
            }
        }

        [JsonIgnore]
        public override int Bottom
        {
            get
            {
                // With UseBaseFile off, Bottom is 0 even when a profile exists.
                if (!UseBaseFile)
                    return 0;
                if (BaseFile == null)
                    return 0;

                // The cast runs before Math.Abs and drops the fraction toward zero. Example:
                // MinPoint.Y of -180.7 becomes -180 and then 180.
                return Math.Abs((int)BaseFile.MinPoint.Y);
            }
        }

        /// <summary>
        /// Automatisch is handled by the last branch of BermHeight, which takes the larger of the
        /// outlet and inlet values.
        /// </summary>
        private BanquetRaiseTopType _banquetRaiseTop = BanquetRaiseTopType.Automatisch;
        public BanquetRaiseTopType BanquetRaiseTop
        {
            get { return _banquetRaiseTop; }
            set
            {
                if (_banquetRaiseTop == value)
                    return;

                _banquetRaiseTop = value;
                NotifyPropertyChanged(nameof(BermHeight));
                NotifyPropertyChanged(nameof(MaxBanquetRaise));
                NotifyPropertyChanged(nameof(BanquetRaiseConnectionAngle));
                NotifyPropertyChanged(nameof(BanquetRaiseTop));
            }
        }

        private bool _flatBottom = false;
        public bool FlatBottom
        {
            get { return _flatBottom; }
            set
            {
                if (_flatBottom == value)
                    return;

                _flatBottom = value;
                NotifyPropertyChanged(nameof(FlatBottom));
            }
        }

        private int baseThicknessRaise = 0;
        public int BaseThicknessRaise
        {
            get { return baseThicknessRaise; }
            set
            {
                if (baseThicknessRaise == value)
                    return;

                baseThicknessRaise = value;
                NotifyPropertyChanged(nameof(MaxBanquetRaise));
                NotifyPropertyChanged(nameof(BaseThicknessRaise));
                // Raising the base thickness can lower MaxBanquetRaise, so a banquet raise above
                // the new maximum is clamped down to it.
                if (BanquetRaise > MaxBanquetRaise)
                {
                    // Assigning through the property, not the field, makes sure BanquetRaise
                    // raises its own change event.
                    BanquetRaise = MaxBanquetRaise;
                }
            }
        }

        private double _banquetRaise = 0d;
        public double BanquetRaise
        {
            get { return _banquetRaise; }
            set
            {
                // Exact double comparison, so a value that differs only by rounding still counts
                // as a change.
                if (_banquetRaise == value)
                    return;

                _banquetRaise = value;
                NotifyPropertyChanged(nameof(BanquetRaise));
            }
        }

        private double _bermGradient = 10;
        public double BermGradient
        {
            get { return _bermGradient; }
            set
            {
                if (_bermGradient == value)
                    return;

                _bermGradient = value;
                NotifyPropertyChanged(nameof(MaxBanquetRaise));
                NotifyPropertyChanged(nameof(BermGradient));
            }
        }

        /// <summary>
        /// Only this property is announced, so no computed value here depends on it.
        /// </summary>
        private double _flankenWinkel = 8;
        public double FlankenWinkel
        {
            get { return _flankenWinkel; }
            set
            {
                if (_flankenWinkel == value)
                    return;

                _flankenWinkel = value;
                NotifyPropertyChanged(nameof(FlankenWinkel));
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

                // The code is stored before parsing, because UpdateFromType reads it back through
                // the Type property.
                type = value;
                // Parsing happens before the events, so listeners that read BaseFile or Height see
                // the new Diameter and Height. The setter announces Height but not Diameter or
                // WallThickness.
                UpdateFromType();
                NotifyPropertyChanged(nameof(BaseFile));
                NotifyPropertyChanged(nameof(SleeveHeightTop));
                NotifyPropertyChanged(nameof(MaxBanquetRaise));
                NotifyPropertyChanged(nameof(SleeveHeightBottom));
                NotifyPropertyChanged(nameof(Bottom));
                NotifyPropertyChanged(nameof(Type));
                NotifyPropertyChanged(nameof(Height));
                // TypeChanged runs after all property events, so handlers see the fully updated
                // model.
                TypeChanged?.Invoke(this);
                // Raises Type a second time, so listeners get two Type events for each change.
                ForceNotify(nameof(Type));
            }
        }

        private bool _outletAxisDefined = false;
        public bool OutletAxisDefined
        {
            get { return _outletAxisDefined; }
            set
            {
                if (_outletAxisDefined == value)
                    return;

                _outletAxisDefined = value;
                NotifyPropertyChanged(nameof(OutletAxisDefined));
            }
        }

        /// <summary>
        /// Starts as an empty collection, so the main outlet and inlet lookups return null instead
        /// of failing on a new model.
        /// </summary>
        private CustomObservableCollection<BaseConnectionModel> _connections = new CustomObservableCollection<BaseConnectionModel>();
        public CustomObservableCollection<BaseConnectionModel> Connections
        {
            get { return _connections; }
            set
            {
                // Reference equality only, so assigning a different collection with the same items
                // still raises the notifications.
                if (Equals(_connections, value))
                    return;

                _connections = value;
                NotifyPropertyChanged(nameof(MainOutlet));
                NotifyPropertyChanged(nameof(MainInlet));
                NotifyPropertyChanged(nameof(BermHeight));
                NotifyPropertyChanged(nameof(MaxBanquetRaise));
                NotifyPropertyChanged(nameof(BanquetRaiseConnectionAngle));
                NotifyPropertyChanged(nameof(Connections));
            }
        }

        /// <summary>
        /// When more than one connection is marked MainOutlet, the first one in collection order is
        /// used.
        /// </summary>
        public BaseConnectionModel GetMainOutlet()
        {
            return Connections
                .FirstOrDefault(x => x.ConnectionType == ConnectionType.MainOutlet);
        }

        public BaseConnectionModel GetMainInlet()
        {
            return Connections
                .FirstOrDefault(x => x.ConnectionType == ConnectionType.MainInlet);
        }

        /// <summary>
        /// Looked up again on every read and left out of JSON, so it is derived from Connections
        /// and not stored twice.
        /// </summary>
        [JsonIgnore]
        public BaseConnectionModel MainOutlet
        {
            get { return GetMainOutlet(); }
        }

        [JsonIgnore]
        public BaseConnectionModel MainInlet
        {
            get { return GetMainInlet(); }
        }

        private StepNicheModel _stepNiche = new StepNicheModel();
        public StepNicheModel StepNiche
        {
            get { return _stepNiche; }
            set
            {
                if (Equals(_stepNiche, value))
                    return;

                _stepNiche = value;
                NotifyPropertyChanged(nameof(StepNiche));
            }
        }

        /// <summary>
        /// Parses the type code into Diameter, WallThickness and Height. An empty code, no match or
        /// a number that doesn't fit an int resets all three to 0, so no partial update is ever
        /// kept.
        /// </summary>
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
            if (!int.TryParse(match.Groups[2].Value, out int wallThickness))
            {
                Reset();
                return;
            }
            if (!int.TryParse(match.Groups[3].Value, out int height))
            {
                Reset();
                return;
            }

            // These three values are assigned only after all three numbers have parsed.
            Diameter = diameter;
            WallThickness = wallThickness;
            Height = height;
        }

        /// <summary>
        /// Public, so it can also be called from outside. It clears the parsed values but leaves
        /// Type unchanged.
        /// </summary>
        public void Reset()
        {
            Diameter = 0;
            WallThickness = 0;
            Height = 0;
        }

        [JsonIgnore]
        public double BermHeight
        {
            // In millimetres. Altitudes are scaled by 1000, so they are taken to be in metres.
            // GetMainOutlet or GetMainInlet returns null when there is no connection of that kind;
            // while one that the mode reads is missing, as on a new model, this is 0.
            get
            {
                // Outlet mode needs only the outlet, while Inlet and Automatisch also need the
                // inlet. Checking first means the dereferences below never meet a null connection.
                if (GetMainOutlet() == null || (GetMainInlet() == null && !BanquetRaiseTop.Equals(BanquetRaiseTopType.Outlet)))
                    return 0;
                if (BanquetRaiseTop.Equals(BanquetRaiseTopType.Outlet))
                {
                    // Outlet mode uses the outlet's inner diameter alone and ignores the
                    // altitudes.
                    return GetMainOutlet().DiameterInner;
                }
                else if (BanquetRaiseTop.Equals(BanquetRaiseTopType.Inlet))
                {
                    // Example: inlet inner diameter 200 at altitude 10.05 and outlet at 10.00 give
                    // 200 + 0.05 * 1000 = 250.
                    return (GetMainInlet().DiameterInner) + (GetMainInlet().Altitude - GetMainOutlet().Altitude) * 1000;
                }
                else
                {
                    // Automatic mode takes the higher of the outlet and inlet values. Example:
                    // outlet 300 against inlet 250 gives 300.
                    return Math.Max(GetMainOutlet().DiameterInner, GetMainInlet().DiameterInner + (GetMainInlet().Altitude - GetMainOutlet().Altitude) * 1000);
                }
            }
        }

        [JsonIgnore]
        public double BanquetRaiseConnectionAngle
        {
            get
            {
                // Outlet mode uses the outlet's angle, while Inlet and Automatisch both use the
                // inlet's. A missing connection gives 0.
                if (BanquetRaiseTop.Equals(BanquetRaiseTopType.Outlet))
                {
                    return GetMainOutlet()?.Angle ?? 0;
                }
                else
                {
                    return GetMainInlet()?.Angle ?? 0;
                }
            }
        }

        public bool IsAllConnectionsConstantWidth()
        {
            // All returns true on an empty collection, so a base with no connections counts as
            // constant width.
            return Connections.All(x => x.VariableWidth == false);
        }

        /// <summary>
        /// When no name is passed, CallerMemberName uses the calling member's name. Dependent
        /// properties are passed by nameof.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
