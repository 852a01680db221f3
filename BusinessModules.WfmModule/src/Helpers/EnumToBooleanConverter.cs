using System;
using System.Globalization;
using System.Windows.Data;

namespace BusinessModules.WfmModule.Helpers
{
    /// <summary>
    /// True when the bound enum value equals the parameter; checking a radio button sets the value
    /// to its parameter (used for the question type choice).
    /// </summary>
    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals(value, parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true ? parameter : Binding.DoNothing;
        }
    }
}
