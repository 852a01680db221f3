/*
 * Maps a Telerik map cluster state to a number for a binding: Expanded gives 4, while any other
 * state, null or non-ClusterState value gives 1. The value is a boxed int.
 */
using Infrastructure.Common.Helpers;
using System;
using System.Windows.Data;

namespace BusinessModules.MapModule.Views
{
    public class ClusterStateToThiknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value is Telerik.Windows.Controls.Map.ClusterState && (Telerik.Windows.Controls.Map.ClusterState)value == Telerik.Windows.Controls.Map.ClusterState.Expanded ? 4 : 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way use is supported, so a call back is logged and yields null.
            LoggerHelper.Error($"Wrong call to {nameof(ConvertBack)} method", nameof(ConvertBack));
            return null;
        }
    }
}
