/*
 * Declares one timesheet entry: identity, date, shift name and time as strings, per-shift details,
 * a string-typed summary and a breaks collection named AllShifts.
 */
using Infrastructure.Common.Interfaces;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IUserTimeSheetType
    {
        object Id { get; set; }
        object Date { get; set; }
        string ShiftTime { get; set; }
        string ShiftName { get; set; }
        ICollection<ShiftType> Details { get; set; }
        UserTimeSheetSummaryType Summary { get; set; }
        ICollection<BreaksType> AllShifts { get; set; }
    }
}
