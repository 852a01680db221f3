/*
 * Holds a profile's battery high temperature alarm settings as a bindable view model: a timer, a
 * Celsius threshold, a repetition count, an ignore-while-charging flag and a selection flag. Each
 * setter stores the value and raises a change notification through the base class, but returns
 * early when the value is unchanged, so assigning the same value fires no event. The constructor
 * and Reset set every property to zero or false. Equals and GetHashCode compare instances by their
 * settings.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class BatteryHighTemperatureViewModel : BaseViewModel, IBatteryHighTemperatureType
    {
        private int? timer;

        private decimal? celsius;

        private int? numberOfRepetitiveAlarms;

        private bool? ignoreIfCharging;

        private bool? isSelected;

        /// <summary>
        /// The timer
        /// </summary>
        public int? Timer
        {
            get => this.timer;
            set
            {
                // Nullable comparison treats null as equal only to null, so going from null to 0
                // counts as a change and notifies, while assigning 0 again does not.
                if (this.Timer == value)
                {
                    return;
                }

                this.timer = value;
                this.OnPropertyChanged(nameof(this.Timer));
            }
        }

        /// <summary>
        /// The celsius
        /// </summary>
        public decimal? Celsius
        {
            get => this.celsius;
            set
            {
                if (this.Celsius == value)
                {
                    return;
                }

                this.celsius = value;
                this.OnPropertyChanged(nameof(this.Celsius));
            }
        }

        /// <summary>
        /// The number of repetitive alarms
        /// </summary>
        public int? NumberOfRepetitiveAlarms
        {
            get => this.numberOfRepetitiveAlarms;
            set
            {
                if (this.NumberOfRepetitiveAlarms == value)
                {
                    return;
                }

                this.numberOfRepetitiveAlarms = value;
                this.OnPropertyChanged(nameof(this.NumberOfRepetitiveAlarms));
            }
        }

        /// <summary>
        /// The ignore if charging
        /// </summary>
        public bool? IgnoreIfCharging
        {
            get => this.ignoreIfCharging;
            set
            {
                if (this.IgnoreIfCharging == value)
                {
                    return;
                }

                this.ignoreIfCharging = value;
                this.OnPropertyChanged(nameof(this.IgnoreIfCharging));
            }
        }

        public bool? IsSelected
        {
            get => this.isSelected;
            set
            {
                if(this.IsSelected == value) return;

                this.isSelected = value;
                this.OnPropertyChanged(nameof(this.IsSelected));
            }
        }

        /// <summary>
        /// Reset the view model
        /// </summary>
        public void Reset()
        {
            // Assigns through the setters, so only properties that differ from these defaults
            // raise notifications; IsSelected ends as false rather than null.
            this.Timer = 0;
            this.Celsius = 0;
            this.NumberOfRepetitiveAlarms = 0;
            this.IgnoreIfCharging = false;
            this.IsSelected = false;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Any other type, including null, goes to the base class comparison instead of a value
            // comparison.
            if (obj is BatteryHighTemperatureViewModel batteryHighTemperatureViewModel)
            {
                // IsSelected takes part here but not in the hash; instances equal here still hash
                // alike because the hash reads only the other four values.
                return this.Timer == batteryHighTemperatureViewModel.Timer &&
                    this.Celsius == batteryHighTemperatureViewModel.Celsius &&
                    this.NumberOfRepetitiveAlarms == batteryHighTemperatureViewModel.NumberOfRepetitiveAlarms &&
                    this.IgnoreIfCharging == batteryHighTemperatureViewModel.IgnoreIfCharging &&
                    this.IsSelected == batteryHighTemperatureViewModel.IsSelected;
            }
            else
            {
                return base.Equals(obj);
            }
        }
      
        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = 0;

            // Multiply-and-xor chain, wrapping on overflow in the default unchecked context.
            // Example: Timer 5 and the rest null gives 5, then 1985, 788045 and 312853865; a null
            // Timer adds 0, the same as a Timer of 0.
            hashCode = (hashCode * 397) ^ (this.Timer.HasValue ? this.Timer.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (this.Celsius.HasValue ? this.Celsius.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (this.NumberOfRepetitiveAlarms.HasValue ? this.NumberOfRepetitiveAlarms.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (this.IgnoreIfCharging.HasValue ? this.IgnoreIfCharging.GetHashCode() : 0);

            return hashCode;
        }

        #region Constructor

        public BatteryHighTemperatureViewModel()
        {
            // The fields start as null, so each assignment here is a change and raises a
            // notification during construction.
            this.Timer = 0;
            this.Celsius = 0;
            this.NumberOfRepetitiveAlarms = 0;
            this.IgnoreIfCharging = false;
            this.IsSelected = false;
        }
        #endregion
    }
}
