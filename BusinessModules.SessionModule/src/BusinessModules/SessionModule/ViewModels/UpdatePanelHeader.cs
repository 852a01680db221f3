/*
 * A multi-value converter used for its side effect: it sets the Header of the
 * HeaderedContentControl passed as the first value, and returns 0 as the bound result.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Infrastructure.Localization;

namespace BusinessModules.SessionModule.ViewModels;
public class UpdatePanelHeader : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        // Any other first value leaves everything unchanged. The code reads the second and third
        // values, so the binding must supply at least three.
        if (values[0] is HeaderedContentControl header)
        {
            // If the second or third value is null, empty or not a string, the header is just the
            // localized label. Otherwise it is the second value, " | " and the label, for example
            // "X | label".
            header.Header = string.IsNullOrEmpty(values[1] as string) || string.IsNullOrEmpty(values[2] as string)
                ? LocalizeMarkupExtension.Localize<string>("ShellRibbonPaneSelectedOtherTalkerHdr") : values[1] + " | " + LocalizeMarkupExtension.Localize<string>("ShellRibbonPaneSelectedOtherTalkerHdr");
        }

        return 0;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        // Returns null, so nothing is written back to the sources.
        return default;
    }
}
