/*
 * Joins a bound list of contact groups into one comma-separated string of their names, for one-way
 * binding only.
 */
using Infrastructure.Common.Interfaces.Contacts;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace BusinessModules.MapModule.Converters
{
    public class GroupListToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value, including null, yields null rather than an empty string.
            if (!(value is IList<IContactGroup> groups))
                return null;

            // A null group counts as an empty name, so groups named A and null join to "A, ".
            return string.Join(", ", groups.Select(g => g?.Name));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
