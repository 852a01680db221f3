using System;
using System.Globalization;
using System.Windows.Data;

namespace BusinessModules.RecordingManagerModule
{
    /// <summary>
    /// The volume icon is enabled while not muted: its toggle flips IsEnabled, which goes back as
    /// the opposite IsMuted.
    /// </summary>
    public class InvertedBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
