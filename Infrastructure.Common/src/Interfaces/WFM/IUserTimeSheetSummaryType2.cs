/*
 * Holds the same three hour fields as the string summary, but typed object so any value type fits.
 */
using Infrastructure.Common.Interfaces;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IUserTimeSheetSummaryType2
    {
        object TotalHours { get; set; }
        object RestHours { get; set; }
        object WorkHours { get; set; }
    }
}
