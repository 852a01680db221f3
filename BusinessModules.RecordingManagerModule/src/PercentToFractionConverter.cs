using System;
using System.Globalization;
using System.Windows.Data;

namespace BusinessModules.RecordingManagerModule
{
    /// <summary>
    /// Shows a 0 to 100 volume on a 0 to 1 slider (its tooltip reads the value as a percentage),
    /// and gives the slider's value back as 0 to 100.
    /// </summary>
    public class PercentToFractionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToDouble(value) / 100;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToDouble(value) * 100;
        }
    }
}
