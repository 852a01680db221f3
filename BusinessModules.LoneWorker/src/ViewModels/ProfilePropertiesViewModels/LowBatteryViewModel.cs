/*
 * Holds the low-battery profile property settings as nullable values: a timer, a low percentage, a
 * repeat count and flags for ignoring while charging and for selection. Each setter stores a new
 * value and calls the inherited OnPropertyChanged only when it differs from the current one. Reset
 * restores every field default through the setters. Equals compares all five properties, and
 * GetHashCode mixes four of them, leaving IsSelected out.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class LowBatteryViewModel : BaseViewModel, ILowBatteryType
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
                // Equal values are skipped so no redundant notification is raised; null compared
                // with 0 counts as a change.
                if (Timer == value) return;
                timer = value;
                OnPropertyChanged("Timer");
            }
        }

        public int? LowPercentage
        {
            get
            {

                return lowPercentage;

            }
            set
            {
                // No range check is made, so any int or null is stored as given.
                if (LowPercentage == value) return;
                lowPercentage = value;
                OnPropertyChanged("LowPercentage");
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
                // bool? has three states, so assigning null over false is a change and raises
                // IgnoreIfCharging.
                if (IgnoreIfCharging == value) return;
                ignoreIfCharging = value;
                OnPropertyChanged("IgnoreIfCharging");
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
        private int? lowPercentage = 0;
        private int? numberOfRepetitiveAlarms = 0;
        /// <summary>
        /// The field starting values match what Reset assigns, so a new instance and a reset one
        /// compare equal.
        /// </summary>
        private bool? ignoreIfCharging = false;
        private bool? isSelected = false;

        #endregion

        public void Reset()
        {
            // Each assignment goes through its setter, so only the properties that were not
            // already at their default raise a notification.
            Timer = 0;
            LowPercentage = 0;
            NumberOfRepetitiveAlarms = 0;
            IgnoreIfCharging = false;
            IsSelected = false;
        }

        public override bool Equals(object obj)
        {
            var other = obj as LowBatteryViewModel;
            if (other != null)
            {
                // The as cast also accepts subclasses of this type; anything else falls through to
                // the base class's Equals.
                return Timer == other.Timer &&
                LowPercentage == other.LowPercentage &&
                NumberOfRepetitiveAlarms == other.NumberOfRepetitiveAlarms &&
                IgnoreIfCharging == other.IgnoreIfCharging &&
                IsSelected == other.IsSelected;
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the repeated multiplication by 397 wrap on overflow instead of
            // throwing.
            unchecked
            {
                // A bool hashes as 1 for true and 0 for false, and a null contributes 0. Example
                // with Timer 2, LowPercentage 20, NumberOfRepetitiveAlarms 0 and IgnoreIfCharging
                // true: 2, then 794 ^ 20 = 782, then 310454 ^ 0 = 310454, then 123250238 ^ 1 =
                // 123250239.
                var hashCode = (Timer.HasValue ? Timer.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (LowPercentage.HasValue ? LowPercentage.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberOfRepetitiveAlarms.HasValue ? NumberOfRepetitiveAlarms.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IgnoreIfCharging.HasValue ? IgnoreIfCharging.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
