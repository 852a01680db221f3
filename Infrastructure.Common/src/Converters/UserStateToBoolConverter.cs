/*
 * Converts a UserState into true for every defined state except Offline.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Infrastructure.Common.Helpers;
using IprsHandler;

namespace Infrastructure.Common.Converters
{
	public class UserStateToBoolConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// IsDefined rejects out-of-range values such as a number cast to UserState. Any input
			// that is not a UserState gives false.
			if ((value is UserState) && (Enum.IsDefined(typeof(UserState), value)))
			{
				return (UserState)Enum.Parse(typeof(UserState), value.ToString()) != UserState.Offline;
			}

			return false;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			LoggerHelper.Error("Wrong call to ConvertBack method", "ConvertBack");
			return null;
		}
	}
}
