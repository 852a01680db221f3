/*
 * Decides whether a contact-bound element is shown in WPF by comparing the bound contact's Id, as
 * text, with its PhoneNumber. The element is collapsed only when the two match, and it stays
 * visible in every other case. It is a one-way converter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;

namespace BusinessModules.ContactsModule.Converters
{
    public class ContactIsMobileToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-contact value also yields Visible. Example: Id 42 with PhoneNumber
            // "42" collapses, while PhoneNumber "0042" stays visible because the comparison is
            // exact ordinal string equality.
            if (!(value is IIxnenixContact contact) || contact.Id.ToString() != contact.PhoneNumber)
                return Visibility.Visible;

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding back is not supported, so this only logs and returns null.
            LoggerHelper.Error("Wrong call to ConvertBack method");
            return null;
        }
    }
}
