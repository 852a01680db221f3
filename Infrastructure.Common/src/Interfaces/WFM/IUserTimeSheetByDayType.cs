/*
 * Groups one day's shift details with that day's summary; Date is object, so its format is not
 * fixed here.
 */
using Infrastructure.Common.Interfaces;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IUserTimeSheetByDayType
    {
        object Date { get; set; }
        ICollection<ShiftType2> Details { get; set; }
        UserTimeSheetSummaryType2 Summary { get; set; }
    }
}
