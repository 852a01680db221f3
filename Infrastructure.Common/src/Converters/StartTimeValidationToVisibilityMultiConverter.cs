/*
 * A multi-binding converter that returns Visible only when at least one bound bool is true and at
 * least one bound Visibility is Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Infrastructure.Common.Helpers;

namespace Infrastructure.Common.Converters
{
	public class StartTimeValidationToVisibilityMultiConverter:IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			var isValidCss = false;
			var dataGridCaretVisibility = Visibility.Collapsed;
			
			// Values of any other type are ignored. For example, {true, Collapsed} gives Visible,
			// {true, Visible} gives Collapsed, and {false, Collapsed} gives Collapsed.
			foreach (var value in values)
			{
				if (value is bool)
				{
					if ((bool) value)
						isValidCss = true;
				}
				else if (value is Visibility)
				{
					if ((Visibility)value == Visibility.Collapsed)
						dataGridCaretVisibility = Visibility.Visible;
				}
			}

			return isValidCss && dataGridCaretVisibility == Visibility.Visible ? Visibility.Visible : Visibility.Collapsed;
		}

		/// <summary>
		/// Works in one direction only: a reverse call is logged and returns null.
		/// </summary>
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			LoggerHelper.Error("Wrong call to ConvertBack method", "ConvertBack");
			return null;
		}
	}
}
