/*
 * Holds the editable settings of one lone-worker alarm type: a timer, a minimum PTT burst length,
 * a repeat count and a selected flag. Each setter stores a new value and raises a change
 * notification through the inherited OnPropertyChanged, but does nothing when the value is
 * unchanged. Reset returns the three numbers to zero through those setters, so only real changes
 * are announced, and leaves the model selected, unlike the other alarm types here. Equals compares
 * all four values, while GetHashCode folds in only the three numbers.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class NoPttImViewModel : BaseViewModel, INoPttImType
    {
        private int? _time = 0;
        private int? _minPttBurstLength = 0;
        private int? _numberOfRepetitiveAlarms = 0;
        private bool? _isSelected = false;

        public int? Timer
        {
            get => _time;
            set
            {
                // Nullable equality is lifted: null equals null, but null and 0 differ, so
                // changing 0 to null still notifies.
                if (Timer == value) return;
                _time = value;
                OnPropertyChanged(() => Timer);
            }
        }

        public int? MinPttBurstLength
        {
            get => _minPttBurstLength;
            set
            {
                if (MinPttBurstLength == value) return;
                _minPttBurstLength = value;
                OnPropertyChanged(() => MinPttBurstLength);
            }
        }

        public int? NumberOfRepetitiveAlarms
        {
            get => _numberOfRepetitiveAlarms;
            set
            {
                if (NumberOfRepetitiveAlarms == value) return;
                _numberOfRepetitiveAlarms = value;
                OnPropertyChanged(() => NumberOfRepetitiveAlarms);
            }
        }


        public bool? IsSelected
        {
            get => _isSelected;
            set
            {
                if (IsSelected == value) return;
                _isSelected = value;
                OnPropertyChanged(() => IsSelected);
            }
        }

        public void Reset()
        {
            Timer = 0;
            MinPttBurstLength = 0;
            NumberOfRepetitiveAlarms = 0;
            IsSelected = true;
        }


        public override bool Equals(object obj)
        {
            if (obj is NoPttImViewModel model)
            {
                return Timer == model.Timer &&
                       MinPttBurstLength == model.MinPttBurstLength &&
                       NumberOfRepetitiveAlarms == model.NumberOfRepetitiveAlarms &&
                       IsSelected == model.IsSelected;
            }
            // Objects of any other type are compared with the base class's Equals.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Starts at zero, and each step XORs one value in and multiplies by 397. The
                // unchecked block lets overflow wrap instead of throwing. Int32 hashes to its own
                // value, so Timer 5, MinPttBurstLength 1 and NumberOfRepetitiveAlarms 2 give
                // (0^5)*397 = 1985, then (1985^1)*397 = 787648, then 787648^2 = 787650. IsSelected
                // is left out, so models that differ only there share a hash, and Equals still
                // tells them apart.
                var hashCode = 0 * 397;
                hashCode = (hashCode ^ (Timer?.GetHashCode() ?? 0)) * 397;
                hashCode = (hashCode ^ (MinPttBurstLength?.GetHashCode() ?? 0)) * 397;
                hashCode ^= (NumberOfRepetitiveAlarms?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }
}
