/*
 * ConnectionModel describes one connection: pipe and sleeve identifiers, a connection type,
 * geometric settings and an axis stored as two 3D points. Changing Pipe or Sleeve raises the
 * instance SleeveChanged event. Changing Angle, Gradient or Altitude raises PropertyChanged and
 * then the static DeleteAxis event, so listeners can drop an axis that no longer fits. Setting
 * AxisDefined to true calls the virtual OnAxisDefined hook. File lookups and diameters are virtual
 * so that subclasses can supply them from their own data.
 */
using Common.Data.Construction_Seals;
using Common.Data.Extensions;
using Common.Model;
using Common.Model.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Common.Model.Elements.Construction
{
    public class ConnectionModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so one subscriber hears every instance; the changed connection is passed as the
        /// argument.
        /// </summary>
        public static event Action<ConnectionModel> DeleteAxis;
        /// <summary>
        /// Per instance, and raised only after Pipe or Sleeve actually changes value.
        /// </summary>
        public event Action<ConnectionModel> SleeveChanged;

        #region File Getter

        /// <summary>
        /// Without an override this getter-only property stays null.
        /// </summary>
        [JsonIgnore]
        public virtual BrideBex.Common.Data.CadFiles.Re2File SealFile { get; }
        [JsonIgnore]
        public virtual BrideBex.Common.Data.CadFiles.Re2File PipeFile { get; }

        #endregion File Getter

        #region Property

        public string Name { get; set; } = string.Empty;
        public string Pipe
        {
            get => pipe;
            set
            {
                // The ordinal comparison means assigning identical text raises no SleeveChanged.
                if (string.Equals(pipe, value, StringComparison.Ordinal))
                    return;
                pipe = value;
                SleeveChanged?.Invoke(this);
            }
        }
        public string Sleeve
        {
            get => sleeve;
            set
            {
                if (string.Equals(sleeve, value, StringComparison.Ordinal))
                    return;
                sleeve = value;
                SleeveChanged?.Invoke(this);
            }
        }
        public int Flume { get; set; }
        public bool FlumeOn { get; set; } = true;
        public int DiameterNominal { get; set; } = 0;
        public double Position { get; set; } = 0;
        public bool InRiko { get; set; } = false;
        public WallType WallExtension { get; set; } = WallType.Normal;
        public double WallExtensionThickness { get; set; } = 0;
        public double OuterConcreteCovering { get; set; } = 0;
        public double InnerConcreteCovering { get; set; } = 20;
        public string Seal { get; set; } = "";
        public double OffsetInlet { get; set; } = 0;
        public double OffsetOutlet { get; set; } = 0;
        public double SoleJump { get; set; } = 0;
        [JsonIgnore]
        public virtual double DiameterOuter
        {
            // Reads the sleeve number itself as the outer diameter, so Sleeve "250" gives 250.
            // Empty or non-numeric text gives 0.
            get
            {
                if (int.TryParse(Sleeve, out int sleeve))
                {
                    return sleeve;
                }
                return 0;
            }
        }
        [JsonIgnore]
        public virtual double DiameterInner { get; set; } = 0;
        /// <summary>
        /// Flat list of six coordinates: the start point x, y, z followed by the end point x, y, z.
        /// It is empty until SetAxis runs.
        /// </summary>
        public List<double> Axis { get; set; } = new List<double>();
        public double Albelio_a { get; set; } = 0;
        public double Albelio_r { get; set; } = 0;
        public double Albelio_t1 { get; set; } = 0;
        public ConnectionType ConnectionType
        {
            get => connectionType;
            // Only guards against equal values; no change notification is raised.
            set
            {
                if (connectionType == value)
                    return;
                connectionType = value;
            }
        }

        #endregion Property

        #region Functions

        /// <summary>
        /// Replaces the list rather than editing it. DeleteAxis is raised after the new axis is
        /// stored, and only for a MainOutlet.
        /// </summary>
        public void SetAxis(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            Axis = new List<double>() { x1, y1, z1, x2, y2, z2 };
            if (ConnectionType.Equals(ConnectionType.MainOutlet))
            {
                DeleteAxis?.Invoke(this);
            }
        }

        #endregion Functions

        #region Get Prop

        /// <summary>
        /// Checks only that both strings are non-empty, so a non-numeric Sleeve still counts as
        /// valid.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(Pipe)
                && !string.IsNullOrEmpty(Sleeve);
        }
        #endregion Get Prop

        #region "Property 20201001"
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Public so outside code can announce a change for any property name; the name is not
        /// checked.
        /// </summary>
        public void ForceNotify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private double _angle = 0;
        private double _gradient = 0;
        private double _altitude = 0;
        private bool _variableWidth = true;
        private ConnectionType connectionType = ConnectionType.Inlet;
        private string pipe = "";
        private string sleeve = "";
        private bool _axisDefined = false;
        /// <summary>
        /// Uses exact double equality as its guard. PropertyChanged fires before DeleteAxis, and
        /// Gradient and Altitude follow the same order.
        /// </summary>
        public double Angle
        {
            get => _angle;
            set
            {
                if (_angle == value)
                    return;
                _angle = value;
                ForceNotify("Angle");
                DeleteAxis?.Invoke(this);
            }
        }
        public double Gradient
        {
            get => _gradient;
            set
            {
                if (_gradient == value)
                    return;
                _gradient = value;
                ForceNotify("Gradient");
                DeleteAxis?.Invoke(this);
            }
        }
        public double Altitude
        {
            get => _altitude;
            set
            {
                if (_altitude == value)
                    return;
                _altitude = value;
                ForceNotify("Altitude");
                DeleteAxis?.Invoke(this);
            }
        }
        public bool VariableWidth
        {
            // A MainOutlet always reads false. The setter still stores and notifies, so the stored
            // value shows again once the type changes.
            get
            {
                if (ConnectionType.Equals(ConnectionType.MainOutlet))
                {
                    return false;
                }
                return _variableWidth;
            }
            set
            {

                if (_variableWidth == value)
                    return;
                _variableWidth = value;
                ForceNotify("VariableWidth");
            }
        }
        /// <summary>
        /// Empty in the base; called only from the AxisDefined setter.
        /// </summary>
        public virtual void OnAxisDefined()
        {
        }
        public bool AxisDefined
        {
            get => _axisDefined;
            set
            {
                if (_axisDefined == value)
                    return;
                _axisDefined = value;
                ForceNotify("AxisDefined");
                // Only a change from false to true calls the hook, so setting true twice calls it
                // once.
                if (value)
                {
                    OnAxisDefined();
                }
            }
        }
        /// <summary>
        /// IsOutlet and IsInlet delegate to the type's extension methods, while IsMainOutlet and
        /// IsMainInlet test one exact value.
        /// </summary>
        public bool IsOutlet => ConnectionType.IsOutlet();
        public bool IsInlet => ConnectionType.IsInlet();
        public bool IsMainOutlet => ConnectionType.MainOutlet.Equals(ConnectionType);
        public bool IsMainInlet => ConnectionType.MainInlet.Equals(ConnectionType);

        #endregion "Property 20201001"
    }
}
