/*
 * Holds one set of high-speed alarm settings as bindable properties. Each setter ignores a value
 * equal to the current one and otherwise stores it and raises a change notification through the
 * base class. Reset assigns the initial values back through the setters, so bindings refresh.
 * Equals and GetHashCode compare instances by their settings rather than by identity.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels
{
    public class HighSpeedViewModel : BaseViewModel, IHighSpeedType
    {
        private int? _timer = 0;
        public int? Timer
        {
            get => _timer;
            set
            {
                // The static Equals handles nulls: setting null when the value is already null
                // raises nothing, but replacing 0 with null does notify.
                if (Equals(_timer, value))
                {
                    return;
                }

                _timer = value;
                OnPropertyChanged(() => Timer);
            }
        }

        private int? _sensitivity = 0;
        public int? Sensitivity
        {
            get => _sensitivity;
            set
            {
                if (Equals(_sensitivity, value))
                {
                    return;
                }

                _sensitivity = value;
                OnPropertyChanged(() => Sensitivity);
            }
        }

        private string  _highSpeed  = string.Empty;
        public string HighSpeed
        {
            get => _highSpeed;
            set
            {
                if (_highSpeed == value)
                {
                    return;
                }

                _highSpeed = value;
                OnPropertyChanged(() => HighSpeed);
            }
        }

        private int? _numberOfRepetitiveAlarms = 0;
        public int? NumberOfRepetitiveAlarms
        {
            get => _numberOfRepetitiveAlarms;
            set
            {
                if (Equals(_numberOfRepetitiveAlarms, value))
                {
                    return;
                }

                _numberOfRepetitiveAlarms = value;
                OnPropertyChanged(() => NumberOfRepetitiveAlarms);
            }
        }

        private bool? _ignoreIfCharging = false;
        public bool? IgnoreIfCharging
        {
            get => _ignoreIfCharging;
            set
            {
                if (Equals(_ignoreIfCharging, value))
                {
                    return;
                }

                _ignoreIfCharging = value;
                OnPropertyChanged(() => IgnoreIfCharging);
            }
        }

        private bool? _isSelected = false;

        public bool? IsSelected
        {
            get => _isSelected;
            set
            {
                if (Equals(_isSelected, value))
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged(() => IsSelected);
            }
        }

        /// <summary>
        /// Values match the field initializers, and because the properties are used, a notification
        /// fires only for those settings that actually differ.
        /// </summary>
        public void Reset()
        {
            Timer = 0;
            Sensitivity = 0;
            HighSpeed = string.Empty;
            NumberOfRepetitiveAlarms = 0;
            IgnoreIfCharging = false;
            IsSelected = false;
        }

        public override bool Equals(object obj)
        {
            if (obj is HighSpeedViewModel settings)
            {
                // The lifted == treats two nulls as equal, but null and 0 as different.
                return Timer == settings.Timer &&
                       Sensitivity == settings.Sensitivity &&
                       NumberOfRepetitiveAlarms == settings.NumberOfRepetitiveAlarms &&
                       IgnoreIfCharging == settings.IgnoreIfCharging &&
                       HighSpeed == settings.HighSpeed &&
                       IsSelected == settings.IsSelected;
            }

            // For any other type it defers to the base class comparison.
            return base.Equals(obj);
        }

        /// <summary>
        /// The hash is computed from the current property values, so it changes whenever any of
        /// these settings changes. IsSelected is left out, which still gives equal instances equal
        /// hashes.
        /// </summary>
        public override int GetHashCode()
        {
            // Lets the repeated multiplication wrap around instead of throwing if overflow
            // checking is on.
            unchecked
            {
                var hashCode = 0;
                // A null nullable hashes to 0. For example, Timer 5 gives 0*397 ^ 5 = 5, then
                // Sensitivity 2 gives 5*397 ^ 2 = 1985 ^ 2 = 1987.
                hashCode = (hashCode * 397) ^ Timer.GetHashCode();
                hashCode = (hashCode * 397) ^ Sensitivity.GetHashCode();
                hashCode = (hashCode * 397) ^ NumberOfRepetitiveAlarms.GetHashCode();
                hashCode = (hashCode * 397) ^ IgnoreIfCharging.GetHashCode();
                hashCode = (hashCode * 397) ^ (HighSpeed != null ? HighSpeed.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
