/*
 * Holds a timer, a repeat count and a selected flag for one alarm type. Each setter raises
 * OnPropertyChanged only when the incoming value differs from the stored one. Reset drives all
 * three back to zero and unselected through those setters. Equals compares every property, while
 * the hash combines just the two numbers.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class OkButtonViewModel : BaseViewModel, IOkButtonType
    {
        private int? _time = 0;
        private int? _numberOfRepetitiveAlarms = 0;
        private bool? _isSelected = false;

        public int? Timer
        {
            get => _time;
            set
            {
                // Equal values, including null against null, return early so bound views see no
                // spurious change. Null against 0 still counts as a change.
                if (Timer == value) return;
                _time = value;
                OnPropertyChanged(() => Timer);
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
            NumberOfRepetitiveAlarms = 0;
            IsSelected = false;
        }

        public override bool Equals(object obj)
        {
            if (obj is OkButtonViewModel model)
            {
                return Timer == model.Timer &&
                       NumberOfRepetitiveAlarms == model.NumberOfRepetitiveAlarms &&
                       IsSelected == model.IsSelected;
            }
            // Any object that is not this type is compared by the base class's Equals.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each value is XORed in and multiplied by 397, with wrapping overflow. For
                // example, Timer 7 and NumberOfRepetitiveAlarms 0 give (0^7)*397 = 2779, then
                // 2779^0 = 2779. IsSelected is ignored here, which keeps equal models on equal
                // hashes.
                var hashCode = 0 * 397;
                hashCode = (hashCode ^ (Timer?.GetHashCode() ?? 0)) * 397;
                hashCode ^= (NumberOfRepetitiveAlarms?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }
}
