/*
 * Holds the movement profile property settings as nullable values: a timer, a sensitivity, a
 * repeat count, an ignore-while-charging flag and a selection flag. Each setter calls the
 * inherited OnPropertyChanged only when the value really changes. Reset restores the field
 * defaults through the setters. Equals and GetHashCode start with IgnoreIfCharging and take the
 * fields in a different order from the other profile view models. The hash depends on that order,
 * so moving its lines changes every hash value.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class MovementViewModel : BaseViewModel, IMovementType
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
                if (Timer == value) return;
                timer = value;
                OnPropertyChanged("Timer");
            }
        }

        public int? Sensitivity
        {
            get
            {

                return sensitivity;

            }
            set
            {
                // Sensitivity is stored with no range check, and null and 0 count as different
                // values.
                if (Sensitivity == value) return;
                sensitivity = value;
                OnPropertyChanged("Sensitivity");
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
                // The property name is passed as a string literal, so it has to be kept in step
                // with the property name if that is renamed.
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
        /// <summary>
        /// All fields start at the values Reset writes, so a newly built instance and a reset one
        /// are equal.
        /// </summary>
        private int? sensitivity = 0;
        private int? numberOfRepetitiveAlarms = 0;
        private bool? ignoreIfCharging = false;
        private bool? isSelected = false;

        #endregion

        public void Reset()
        {
            // Going through the setters means only the properties that actually change raise a
            // notification.
            Timer = 0;
            Sensitivity = 0;
            NumberOfRepetitiveAlarms = 0;
            IgnoreIfCharging = false;
            IsSelected = false;
        }

        public override bool Equals(object obj)
        {
            var other = obj as MovementViewModel;
            if (other != null)
            {
                // All five properties must match. An object that is not a MovementViewModel, or is
                // null, goes to the base class's Equals.
                return IgnoreIfCharging == other.IgnoreIfCharging &&
                NumberOfRepetitiveAlarms == other.NumberOfRepetitiveAlarms &&
                Sensitivity == other.Sensitivity &&
                Timer == other.Timer &&
                IsSelected == other.IsSelected;
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The multiplications can pass int.MaxValue for large settings; unchecked makes them
            // wrap rather than throw.
            unchecked
            {
                // Example with IgnoreIfCharging false (0), NumberOfRepetitiveAlarms 1, Sensitivity
                // 0 and Timer 5: 0, then 0 ^ 1 = 1, then 397 ^ 0 = 397, then 157609 ^ 5 = 157612.
                // IsSelected is not mixed in, which is allowed because Equals checks it in
                // addition to these.
                var hashCode = (IgnoreIfCharging.HasValue ? IgnoreIfCharging.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberOfRepetitiveAlarms.HasValue ? NumberOfRepetitiveAlarms.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Sensitivity.HasValue ? Sensitivity.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Timer.HasValue ? Timer.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
