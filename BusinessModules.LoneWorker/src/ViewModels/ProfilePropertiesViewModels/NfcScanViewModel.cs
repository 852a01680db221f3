/*
 * Holds the settings of an NFC scan profile property: a timer, a repeat count, an attempt count, a
 * selection flag and a collection of NfcDetailOutputPair items. Each setter calls the inherited
 * OnPropertyChanged only when the stored value changes. Reset puts in a new empty list and zeroes
 * the rest through the setters. Equality and hashing cover only the scalar settings, and the
 * collection takes no part.
 */
using System.Collections.Generic;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class NfcScanViewModel : BaseViewModel, INfcScanType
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

        public ICollection<NfcDetailOutputPair> Values
        {
            get { return values; }
            set
            {
                // The static object.Equals is a reference check for a List, so any other list
                // instance, even an empty one, is stored and raises Values, while assigning the
                // same instance again is ignored.
                if (Equals(Values, value)) return;
                values = value;
                OnPropertyChanged("Values");
            }
        }

        public int? Attempts
        {
            get
            {

                return attempts;

            }
            set
            {
                if (Attempts == value) return;
                attempts = value;
                OnPropertyChanged("Attempts");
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
        /// <summary>
        /// Starts as an empty list rather than null, though the setter still accepts null.
        /// </summary>
        private ICollection<NfcDetailOutputPair> values = new List<NfcDetailOutputPair>();
        private int? attempts = 0;
        private bool? isSelected = false;

        #endregion

        public void Reset()
        {
            Timer = 0;
            NumberOfRepetitiveAlarms = 0;
            // A new list is a new reference, so when the current collection is a List this raises
            // Values. IsSelected is set before Attempts here, and listeners receive the
            // notifications in that order.
            Values = new List<NfcDetailOutputPair>();
            IsSelected = false;
            Attempts = 0;
        }

        public override bool Equals(object obj)
        {
            var other = obj as NfcScanViewModel;
            if (other != null)
            {
                // Two instances holding different Values collections compare equal when these four
                // settings match.
                return Timer == other.Timer &&
                NumberOfRepetitiveAlarms == other.NumberOfRepetitiveAlarms &&
                Attempts == other.Attempts &&
                IsSelected == other.IsSelected;
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-XOR chain wrap on overflow instead of throwing.
            unchecked
            {
                // A reset instance hashes to 0: 0, then 0 ^ 0, then 0 ^ 0. Null properties also
                // contribute 0, so an all-null instance hashes to 0 as well.
                var hashCode = (Timer.HasValue ? Timer.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberOfRepetitiveAlarms.HasValue ? NumberOfRepetitiveAlarms.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Attempts.HasValue ? Attempts.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
