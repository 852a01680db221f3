/*
 * Multi-binding converter that returns true when all bound values equal the first one by its
 * Equals, and false otherwise; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BusinessModules.RecordingManagerModule
{
    public class EqualityMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Zero or one value counts as all equal.
            if (values.Length < 2) return true;
            var firstValue = values[0];
            for (var i = 1; i < values.Length; i++)
            {
                var currentValue = values[i];
                if (firstValue == null && currentValue == null) continue;
                // A null first value against a non-null one yields false through the coalescing;
                // for the values 3, 3, 4 the loop returns false at the third.
                if (!firstValue?.Equals(values[i]) ?? true) return false;
            }
            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
