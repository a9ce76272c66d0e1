/*
 * Holds start and end points, the GelenkRohr and Passrohr flags for each end, a split flag and a
 * maximum length, and raises PropertyChanged when any of them changes. Each setter returns early
 * when the new value equals the old one, so an event marks a real change only.
 */
using BrideBex.Common.Cad;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Common.Model.Passrohr
{
    public class RohrStrangModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Returns false with no event when the default comparer finds the values equal. Otherwise
        /// it stores the value and raises an event named after the calling member.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #region Eigenschaften

        /// <summary>
        /// Both GelenkRohr flags start false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _gelenkRohrStart = false;

        public bool GelenkRohrStart
        {
            get => _gelenkRohrStart;
            set
            {
                if (_gelenkRohrStart == value) return;
                _gelenkRohrStart = value;
                OnPropertyChanged(nameof(GelenkRohrStart));
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _gelenkRohrEnd = false;

        public bool GelenkRohrEnd
        {
            get => _gelenkRohrEnd;
            set
            {
                if (_gelenkRohrEnd == value) return;
                _gelenkRohrEnd = value;
                OnPropertyChanged(nameof(GelenkRohrEnd));
            }
        }


        /// <summary>
        /// The start flag defaults to true while the matching end flag defaults to false, so a new
        /// model has this flag set at the start only.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _passrohrStart = true;

        public bool PassrohrStart
        {
            get => _passrohrStart;
            set
            {
                if (_passrohrStart == value) return;
                _passrohrStart = value;
                OnPropertyChanged(nameof(PassrohrStart));
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _passrohrEnd = false;

        public bool PassrohrEnd
        {
            get => _passrohrEnd;
            set
            {
                if (_passrohrEnd == value) return;
                _passrohrEnd = value;
                OnPropertyChanged(nameof(PassrohrEnd));
            }
        }


        /// <summary>
        /// Defaults to 1200. The setter accepts any int, including zero or negative values, without
        /// a range check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _maxLength = 1200;

        public int MaxLength
        {
            get => _maxLength;
            set
            {
                if (_maxLength == value) return;
                _maxLength = value;
                OnPropertyChanged(nameof(MaxLength));
            }
        }


        /// <summary>
        /// Starts false, and setting it only stores the value and raises the event.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _splitPassrohr = false;

        public bool SplitPassrohr
        {
            get => _splitPassrohr;
            set
            {
                if (_splitPassrohr == value) return;
                _splitPassrohr = value;
                OnPropertyChanged(nameof(SplitPassrohr));
            }
        }

        /// <summary>
        /// Each instance starts with its own new point object, so models never share a start point
        /// unless the same one is assigned to both.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BridebexPoint3D _startPoint = new BridebexPoint3D();

        /// <summary>
        /// Point equality uses the default comparer of BridebexPoint3D, so unchanged coordinates
        /// may still raise an event if it compares by reference.
        /// </summary>
        public BridebexPoint3D StartPoint
        {
            get => _startPoint;
            set
            {
                if (EqualityComparer<BridebexPoint3D>.Default.Equals(_startPoint, value)) return;
                _startPoint = value;
                OnPropertyChanged(nameof(StartPoint));
            }
        }

        /// <summary>
        /// Each model likewise gets its own fresh end point, checked with the same default comparer
        /// as StartPoint.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BridebexPoint3D _endPoint = new BridebexPoint3D();

        public BridebexPoint3D EndPoint
        {
            get => _endPoint;
            set
            {
                if (EqualityComparer<BridebexPoint3D>.Default.Equals(_endPoint, value)) return;
                _endPoint = value;
                OnPropertyChanged(nameof(EndPoint));
            }
        }


        #endregion
    }
}
