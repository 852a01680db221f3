/*
 * Maps a boolean binding to a numeric search limit for the contacts view. The value false gives
 * 18, and anything else gives 12, including true, null and non-boolean values.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BusinessModules.ContactsModule.Converters
{
    public class IsByNameToTextSearchLimitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool valueAsBool && !valueAsBool)
            {
                return 18;
            }
            return 12;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only, so any attempt to bind back throws.
            throw new NotImplementedException();
        }
    }
}
