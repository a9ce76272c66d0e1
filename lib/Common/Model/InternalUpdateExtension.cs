/*
 * Keeps a manhole's RemainingHeight current by recomputing it with CalcRestHeight whenever its
 * TargetHeight, the Height of its Base or Top, or any construction ring's height changes.
 * Registration stores the model in a static field and subscribes all four handlers, so only one
 * manhole is tracked at a time and a later registration replaces the earlier target. The handlers
 * attach to the Base and Top instances present when registering, so replacing those objects needs
 * an unregister before and a register after.
 */
using System.ComponentModel;
using Common.Model.Elements;
using Common.Model.Elements.Construction;
using Common.Model.Extensions;

namespace Common.Model
{
    public static class InternalUpdateExtension
    {
        /// <summary>
        /// Shared by every handler; it must be set by RegisterInternalUpdate before any event
        /// fires.
        /// </summary>
        private static ManholeModel _manhole;
        public static void RegisterInternalUpdate(this ManholeModel model)
        {
            _manhole = model;
            model.PropertyChanged += ModelOnPropertyChanged;
            model.Base.PropertyChanged += BaseOnPropertyChanged;
            model.Top.PropertyChanged += TopOnPropertyChanged;
            // A static event, raised for any ring rather than for rings of this manhole only.
            ConstructionRingModel.HeightChanged += ConstructionRingModelOnHeightChanged;
        }

        public static void UnRegisterInternalUpdate(this ManholeModel model)
        {
            // Unsubscribing must use the same model, and the same Base and Top objects, that were
            // registered.
            _manhole = model;
            model.PropertyChanged -= ModelOnPropertyChanged;
            model.Base.PropertyChanged -= BaseOnPropertyChanged;
            model.Top.PropertyChanged -= TopOnPropertyChanged;
            ConstructionRingModel.HeightChanged -= ConstructionRingModelOnHeightChanged;
        }

        private static void ConstructionRingModelOnHeightChanged()
        {
            _manhole.RemainingHeight = _manhole.CalcRestHeight();
        }

        private static void ModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(ManholeModel.TargetHeight)))
            {
                _manhole.RemainingHeight = _manhole.CalcRestHeight();
            }
        }

        private static void BaseOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(BaseModel.Height)))
            {
                _manhole.RemainingHeight = _manhole.CalcRestHeight();
            }
        }

        private static void TopOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Compares against the property name Height, so any Top property with that name
            // triggers a recalculation.
            if (e.PropertyName.Equals(nameof(BaseModel.Height)))
            {
                _manhole.RemainingHeight = _manhole.CalcRestHeight();
            }
        }
    }
}
