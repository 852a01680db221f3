using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace MDC2000
{
    /// <summary>
    /// Hands the bound values on as one list, the form of parameter the settings' sound command takes.
    /// </summary>
    public class ValuesToListConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) => values.ToList();

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
