using System;
using System.Globalization;
using System.Windows.Data;
using IprsHandler;

namespace BusinessModules.ContactsModule.Converters
{
    /// <summary>
    /// Checks a log subject's box when the subject mask (first value) holds that subject (second
    /// value), so the boxes follow Select all, Unselect all and each other's changes. One way only.
    /// </summary>
    public class LogSubjectInMaskConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            => values[0] is LogSubject mask && values[1] is LogSubject subject && (mask & subject) == subject;

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
