/*
 * Holds the no-movement profile property settings as nullable values: a timer, a sensitivity, a
 * repeat count, an ignore-while-charging flag and a selection flag. Each setter calls the
 * inherited OnPropertyChanged only on a real change. Reset restores the field defaults through the
 * setters. Equals compares all five properties, and GetHashCode mixes four of them, starting with
 * Timer. MovementViewModel has the same properties but hashes them in another order, so the same
 * settings give different hashes in the two types.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class NoMovementViewModel : BaseViewModel, INoMovementType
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
                // Nullable comparison: null == null holds, but null and 0 differ, so either
                // direction between them raises Timer.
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
                // Sensitivity has no range check here; any int or null is stored.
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
        /// These starting values are the same ones Reset assigns, so a new instance compares equal
        /// to a reset one.
        /// </summary>
        private int? sensitivity = 0;
        private int? numberOfRepetitiveAlarms = 0;
        private bool? ignoreIfCharging = false;
        private bool? isSelected = false;

        #endregion

        public void Reset()
        {
            // Assigning through the setters means only the properties that actually change raise a
            // notification.
            Timer = 0;
            Sensitivity = 0;
            NumberOfRepetitiveAlarms = 0;
            IgnoreIfCharging = false;
            IsSelected = false;
        }

        public override bool Equals(object obj)
        {
            var other = obj as NoMovementViewModel;
            if (other != null)
            {
                // All five properties must match; the as cast also lets subclasses through.
                return Timer == other.Timer &&
                Sensitivity == other.Sensitivity &&
                NumberOfRepetitiveAlarms == other.NumberOfRepetitiveAlarms &&
                IgnoreIfCharging == other.IgnoreIfCharging &&
                IsSelected == other.IsSelected;
            }

            // A non-NoMovementViewModel or null is handed to the base class's Equals.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // unchecked makes the multiply-by-397 steps wrap instead of throwing if they pass
            // int.MaxValue.
            unchecked
            {
                // Example with Timer 30, Sensitivity 3, NumberOfRepetitiveAlarms 2 and
                // IgnoreIfCharging false: 30, then 11910 ^ 3 = 11909, then 4727873 ^ 2 = 4727875,
                // then 1876966375 ^ 0 = 1876966375. IsSelected is not hashed, which is allowed
                // because Equals checks it in addition to these.
                var hashCode = (Timer.HasValue ? Timer.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Sensitivity.HasValue ? Sensitivity.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberOfRepetitiveAlarms.HasValue ? NumberOfRepetitiveAlarms.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IgnoreIfCharging.HasValue ? IgnoreIfCharging.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
