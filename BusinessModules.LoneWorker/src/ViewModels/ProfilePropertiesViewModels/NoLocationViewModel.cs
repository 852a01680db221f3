/*
 * Holds the no-location profile property settings: a timer, a repeat count, three nullable flags
 * for ignoring while charging, no GPS and no Wi-Fi/cellular location, plus a selection flag. Each
 * setter stores the value and calls the inherited OnPropertyChanged only when it differs from the
 * current one. Reset restores the field defaults through the setters. Equals compares all six
 * properties. GetHashCode mixes five of them, with NoGps second, and omits IsSelected.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class NoLocationViewModel : BaseViewModel, INoLocationType
    {
        #region Properties

        public int? Timer
        {
            get
            {

                return timer;

            }
            set
            {
                // Lifted nullable comparison: null equals null, but null and 0 differ, so clearing
                // Timer to null from 0 raises a notification.
                if (Timer == value) return;
                timer = value;
                OnPropertyChanged("Timer");
            }
        }

        public int? NumberOfRepetitiveAlarms
        {
            get
            {

                return numberOfRepetitiveAlarms;

            }
            set
            {
                if (NumberOfRepetitiveAlarms == value) return;
                numberOfRepetitiveAlarms = value;
                OnPropertyChanged("NumberOfRepetitiveAlarms");
            }
        }

        public bool? IgnoreIfCharging
        {
            get
            {

                return ignoreIfCharging;

            }
            set
            {
                if (IgnoreIfCharging == value) return;
                ignoreIfCharging = value;
                OnPropertyChanged("IgnoreIfCharging");
            }
        }

        public bool? NoGps
        {
            get
            {

                return noGps;

            }
            set
            {
                // bool? holds true, false or null, so moving NoGps from false to null counts as a
                // change and is raised.
                if (NoGps == value) return;
                noGps = value;
                OnPropertyChanged("NoGps");
            }
        }

        public bool? NoWifiCellularLocation
        {
            get
            {

                return noWifiCellularLocation;

            }
            set
            {
                // The property name string must match the property for bound views to pick up the
                // change.
                if (NoWifiCellularLocation == value) return;
                noWifiCellularLocation = value;
                OnPropertyChanged("NoWifiCellularLocation");
            }
        }

        public bool? IsSelected
        {
            get
            {

                return isSelected;

            }
            set
            {
                if (IsSelected == value) return;
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        #endregion

        #region Fields

        private int? timer = 0;
        private int? numberOfRepetitiveAlarms = 0;
        private bool? ignoreIfCharging = false;
        private bool? noGps = false;
        private bool? noWifiCellularLocation = false;
        /// <summary>
        /// Every field starts at the value Reset assigns, so a fresh instance equals a reset one.
        /// </summary>
        private bool? isSelected = false;

        #endregion

        public void Reset()
        {
            // Each setter raises only if its property was not already at its default.
            Timer = 0;
            NumberOfRepetitiveAlarms = 0;
            IgnoreIfCharging = false;
            NoGps = false;
            NoWifiCellularLocation = false;
            IsSelected = false;
        }

        public override bool Equals(object obj)
        {
            var other = obj as NoLocationViewModel;
            if (other != null)
            {
                // The properties are compared in the same order the hash mixes them, with
                // IsSelected added last. The as cast also accepts subclasses.
                return Timer == other.Timer &&
                NoGps == other.NoGps &&
                NumberOfRepetitiveAlarms == other.NumberOfRepetitiveAlarms &&
                IgnoreIfCharging == other.IgnoreIfCharging &&
                NoWifiCellularLocation == other.NoWifiCellularLocation &&
                IsSelected == other.IsSelected;
            }

            // Anything that is not a NoLocationViewModel, including null, is passed to the base
            // class's Equals.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // In the example below, the last multiplication passes int.MaxValue; unchecked makes
            // it wrap instead of throwing.
            unchecked
            {
                // Example with Timer 10, NoGps true and the rest 0 or false: 10, then 3970 ^ 1 =
                // 3971, then 1576487 ^ 0, then 625865339 ^ 0, then 625865339 × 397 wraps to
                // -639563585, and ^ 0 leaves -639563585.
                var hashCode = (Timer.HasValue ? Timer.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NoGps.HasValue ? NoGps.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberOfRepetitiveAlarms.HasValue ? NumberOfRepetitiveAlarms.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IgnoreIfCharging.HasValue ? IgnoreIfCharging.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NoWifiCellularLocation.HasValue ? NoWifiCellularLocation.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
