/*
 * Holds the settings of a QR-scan alarm type: a timer, a repeat count, an attempts count, a
 * selected flag and a collection of QrDetailOutPair entries. Setters notify through
 * OnPropertyChanged only when the new value differs from the stored one. Reset clears everything,
 * including replacing the collection with a new empty list. Equals and GetHashCode both ignore
 * Values, so two models with different entries but matching numbers and selection compare equal.
 */
using System.Collections.Generic;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class QrScanViewModel : BaseViewModel, IQrScanType
    {
        private int? _time = 0;
        private int? _numberOfRepetitiveAlarms = 0;
        /// <summary>
        /// Starts as an empty list, so Values is non-null until a caller assigns null.
        /// </summary>
        private ICollection<QrDetailOutPair> _values = new List<QrDetailOutPair>();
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

        public ICollection<QrDetailOutPair> Values
        {
            get => _values;
            set
            {
                // The static Equals is used, and List<T> does not override Equals, so this
                // compares references. A different list with the same items still counts as a
                // change, and in-place edits to the current list raise no notification here.
                if (Equals(Values, value)) return;
                _values = value;
                OnPropertyChanged(() => Values);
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
            // A fresh list always differs by reference from the old one, so Reset notifies for
            // Values even when both lists are empty.
            Values = new List<QrDetailOutPair>();
            IsSelected = false;
            Attempts = 0;
        }

        public override bool Equals(object obj)
        {
            if (obj is QrScanViewModel model)
            {
                // Values is left out, so only the four scalar settings decide equality.
                return Timer == model.Timer &&
                       Attempts == model.Attempts &&
                       NumberOfRepetitiveAlarms == model.NumberOfRepetitiveAlarms &&
                       IsSelected == model.IsSelected;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Folds Timer, then Attempts, then NumberOfRepetitiveAlarms, with wrapping
                // overflow. With Timer 1, Attempts 3 and NumberOfRepetitiveAlarms 0, the steps are
                // (0^1)*397 = 397, then (397^3)*397 = 398*397 = 158006, then 158006^0 = 158006.
                // IsSelected and Values are excluded, consistent with Equals.
                var hashCode = 0 * 397;
                hashCode = (hashCode ^ (Timer?.GetHashCode() ?? 0)) * 397;
                hashCode = (hashCode ^ (Attempts?.GetHashCode() ?? 0)) * 397;
                hashCode ^= (NumberOfRepetitiveAlarms?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }
}
