/*
 * Shows a bound DateTime as Visible unless it equals DateTime.MinValue, which collapses it; the
 * cast throws for non-DateTime values and ConvertBack is unsupported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace BusinessModules.ChatModule.Converters;

public class DateTimeToVisibilityConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		return (DateTime)value != DateTime.MinValue ?
			Visibility.Visible
			: Visibility.Collapsed;
	}

	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
