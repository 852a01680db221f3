/*
 * Holds the settings of a fingerprint scan profile property: a timer, a repeat count, an attempt
 * count, a selection flag and a collection of FingerPrintDetailOutputPair items. Each setter
 * stores a new value and calls the inherited OnPropertyChanged only when it differs from the
 * current one, so assigning the same value twice gives one notification. Reset returns every
 * property to its field default through those setters. Equals and GetHashCode look only at the
 * scalar settings and leave the collection out.
 */
using System.Collections.Generic;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.ViewModels.ProfilePropertiesViewModels
{
    public class FingerPrintScanViewModel : BaseViewModel, IFingerPrintScanType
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
                // Nullable comparison is lifted: null equals null, but null and 0 differ, so
                // setting null over 0 stores it and raises Timer.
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

        public ICollection<FingerPrintDetailOutputPair> Values
        {
            get { return values; }
            set
            {
                // This is the static object.Equals, and List does not override Equals, so for a
                // List it is a reference check: a different list holding the same items still
                // replaces the field and raises Values.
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
        private ICollection<FingerPrintDetailOutputPair> values = new List<FingerPrintDetailOutputPair>();
        private int? attempts = 0;
        private bool? isSelected = false;

        #endregion

        public void Reset()
        {
            Timer = 0;
            NumberOfRepetitiveAlarms = 0;
            // A new list is assigned instead of clearing the old one, so when the current
            // collection is a List this raises Values, and anything still holding the old list
            // keeps its items.
            Values = new List<FingerPrintDetailOutputPair>();
            Attempts = 0;
            IsSelected = false;
        }

        public override bool Equals(object obj)
        {
            var other = obj as FingerPrintScanViewModel;
            if (other != null)
            {
                // Values is not compared, so two instances with different collections are equal
                // when these four settings match.
                return Timer == other.Timer &&
                NumberOfRepetitiveAlarms == other.NumberOfRepetitiveAlarms &&
                Attempts == other.Attempts &&
                IsSelected == other.IsSelected;
            }

            // Anything that is not this type, including null, is passed to the base class's
            // Equals.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The multiply-and-XOR steps can overflow int; unchecked makes them wrap instead of
            // throwing.
            unchecked
            {
                // Example with Timer 1, NumberOfRepetitiveAlarms 2 and Attempts 3: 1, then 397 ^ 2
                // = 399, then 158403 ^ 3 = 158400. IsSelected is left out, which is allowed
                // because any two instances that Equals accepts share these three values.
                var hashCode = (Timer.HasValue ? Timer.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberOfRepetitiveAlarms.HasValue ? NumberOfRepetitiveAlarms.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Attempts.HasValue ? Attempts.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
