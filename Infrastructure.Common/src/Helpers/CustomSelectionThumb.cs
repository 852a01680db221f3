/*
 * Supplies a Telerik time-bar selection thumb whose title becomes "hour:minute - hour:minute" of
 * the selection when the default thread culture is exactly "ar", a value SetCulturesByGivenCulture
 * can set.
 */
using System.Globalization;
using Telerik.Windows.Controls.TimeBar;

namespace Infrastructure.Common.Helpers
{
    public class CustomSelectionThumb : SelectionThumb
    {
        public CustomSelectionThumb()
        {
            if (CultureInfo.DefaultThreadCurrentCulture.Name == "ar")
            {
                // The title is built once from the selection at construction and then rebuilt on
                // each selection change. Minutes are not zero-padded, so 9:05 shows as "9:5".
                TitleFormatString = $"{SelectionStart.Hour}:{SelectionStart.Minute} - {SelectionEnd.Hour}:{SelectionEnd.Minute}";

                // Removing the handler before adding it keeps at most one subscription.
                this.SelectionChanged -= CustomSelectionThumb_SelectionChanged;
                this.SelectionChanged += CustomSelectionThumb_SelectionChanged;
            }
        }

        void CustomSelectionThumb_SelectionChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            TitleFormatString = $"{SelectionStart.Hour}:{SelectionStart.Minute} - {SelectionEnd.Hour}:{SelectionEnd.Minute}";
        }
    }
}
