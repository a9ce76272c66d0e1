/*
 * Holds a construction's two flags and three observable collections (inlets, rings, intermediate
 * platforms), raising PropertyChanged when a property is given a different value. For the
 * collection properties, only assigning a different collection instance raises the event here.
 */
using Common.Model.Elements.Construction;
using Common.Model.Interfaces;
using Common.Model.Utils;
using BrideBex.Common.Data.CadFiles;
using System.ComponentModel;


namespace Common.Model.Elements
{
    public class ConstructionModel : INotifyPropertyChanged
    {
        private bool _isRuhepodest = false;
        public bool IsRuhepodest
        {
            get { return _isRuhepodest; }
            set
            {
                // Assigning the current value returns early, so re-setting a flag raises no
                // PropertyChanged.
                if (_isRuhepodest == value)
                    return;

                _isRuhepodest = value;
                NotifyPropertyChanged(nameof(IsRuhepodest));
            }
        }

        private bool _loadBalancing = false;
        public bool LoadBalancing
        {
            get { return _loadBalancing; }
            set
            {
                if (_loadBalancing == value)
                    return;

                _loadBalancing = value;
                NotifyPropertyChanged(nameof(LoadBalancing));
            }
        }

        private CustomObservableCollection<ConstructionConnectionModel> _inlets = new CustomObservableCollection<ConstructionConnectionModel>();
        public CustomObservableCollection<ConstructionConnectionModel> Inlets
        {
            get { return _inlets; }
            set
            {
                // Equals falls back to reference equality unless the collection type overrides it,
                // so assigning the same instance raises nothing.
                if (Equals(_inlets, value))
                    return;

                _inlets = value;
                NotifyPropertyChanged(nameof(Inlets));
            }
        }

        private CustomObservableCollection<ConstructionRingModel> _rings = new CustomObservableCollection<ConstructionRingModel>();
        public CustomObservableCollection<ConstructionRingModel> Rings
        {
            get { return _rings; }
            set
            {
                if (Equals(_rings, value))
                    return;

                _rings = value;
                NotifyPropertyChanged(nameof(Rings));
            }
        }

        private CustomObservableCollection<IntermediatePlatformModel> _intermediatePlatforms = new CustomObservableCollection<IntermediatePlatformModel>();
        public CustomObservableCollection<IntermediatePlatformModel> IntermediatePlatforms
        {
            get { return _intermediatePlatforms; }
            set
            {
                if (Equals(_intermediatePlatforms, value))
                    return;

                _intermediatePlatforms = value;
                NotifyPropertyChanged(nameof(IntermediatePlatforms));
            }
        }

        /// <summary>
        /// Every setter calls this after storing its field, so a handler that reads the property
        /// back sees the new value.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
