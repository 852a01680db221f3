/*
 * WPF converter from an SOS action type to a fresh SolidColorBrush. Send, approve, renounce,
 * man-down and active lone-worker states give one fixed opaque colour. Every other value gives
 * gray, including other types, non-SosActionType values and null. Converting back is unsupported:
 * it logs an error and returns a plain object.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using IprsHandler;

namespace BusinessModules.SosModule.ViewModels
{
    using Infrastructure.Common.Helpers;

    public class SosStateToColorConveter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SosActionType sosActionType)
            {
                var type = (SosActionType)value;
                // Clean, act and leave-alerting types are not in this list, so they show gray.
                if (type == SosActionType.SendMan || type == SosActionType.ApproveMan ||
                    type == SosActionType.RenounceMan || type == SosActionType.IndicateManDown || type == SosActionType.IndicateManDownConfirmationMode ||
                    type == SosActionType.IndicateManDownMode || type == SosActionType.IndicateLoneWorker
                    || type == SosActionType.IndicateLoneWorkerMoveToAlertingMode || type == SosActionType.IndicateLoneWorkerLeaveSelfInitiatedMode)
                {
                    return new SolidColorBrush(new Color
                        {A = 255, R = 255, G = 83, B = 103});
                }
            }

            return new SolidColorBrush(Colors.Gray);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            LoggerHelper.Error("bad convert back");
            return new object();
        }
    }
}
