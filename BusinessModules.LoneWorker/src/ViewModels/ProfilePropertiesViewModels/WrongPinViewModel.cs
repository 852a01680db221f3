/*
 * Holds the settings of a wrong-PIN alarm type: a timer, a repeat count, a PIN code string, an
 * attempts count and a selected flag. Setters raise OnPropertyChanged only for a different value;
 * the PIN uses string equality and the others use lifted nullable equality. Reset returns the
 * numbers to zero, the PIN to empty and the selection to false. Equals compares all five values,
 * while GetHashCode uses all but IsSelected.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class WrongPinViewModel : BaseViewModel, IWrongPinType
    {
        private int? _time = 0;
        private int? _numberOfRepetitiveAlarms = 0;
        /// <summary>
        /// Starts empty rather than null; callers can still assign null, which the hash handles
        /// separately.
        /// </summary>
        private string _pinCode = string.Empty;
        private int? _attempts = 0;
        private bool? _isSelected = false;

        public int? Timer
        {
            get => _time;
            set
            {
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

        public string PinCode
        {
            get => _pinCode;
            set
            {
                // Ordinal comparison, so null and empty are different values and switching between
                // them raises a notification.
                if (string.Equals(_pinCode, value)) return;
                _pinCode = value;
                OnPropertyChanged(() => PinCode);
            }
        }

        public int? Attempts
        {
            get => _attempts;
            set
            {
                if (Attempts == value) return;
                _attempts = value;
                OnPropertyChanged(() => Attempts);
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
            PinCode = string.Empty;
            Attempts = 0;
            IsSelected = false;
        }

        public override bool Equals(object obj)
        {
            if (obj is WrongPinViewModel model)
            {
                // String == compares contents, not references, so two models holding equal PIN
                // text match.
                return Timer == model.Timer &&
                       PinCode == model.PinCode &&
                       NumberOfRepetitiveAlarms == model.NumberOfRepetitiveAlarms &&
                       Attempts == model.Attempts &&
                       IsSelected == model.IsSelected;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Folds Timer, PinCode, NumberOfRepetitiveAlarms and Attempts in that order, with
                // wrapping overflow. For Timer 3, PinCode null, NumberOfRepetitiveAlarms 0 and
                // Attempts 2, the steps are (0^3)*397 = 1191, then 1191*397 = 472827, then
                // 472827*397 = 187712319, then 187712319^2 = 187712317.
                var hashCode = 0 * 397;
                hashCode = (hashCode ^ (Timer?.GetHashCode() ?? 0)) * 397;
                // A null PIN contributes 0 instead of throwing; an empty PIN contributes its
                // string hash.
                hashCode = (hashCode ^ (PinCode != null ? PinCode.GetHashCode() : 0)) * 397;
                hashCode = (hashCode ^ (NumberOfRepetitiveAlarms?.GetHashCode() ?? 0)) * 397;
                hashCode ^= (Attempts?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }
}
