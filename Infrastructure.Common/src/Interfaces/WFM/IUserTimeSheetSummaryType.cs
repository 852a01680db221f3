/*
 * Declares total, rest and work hours as strings, so any arithmetic on them needs parsing first.
 */
using Infrastructure.Common.Interfaces;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IUserTimeSheetSummaryType
    {
        string TotalHours { get; set; }
        string RestHours { get; set; }
        string WorkHours { get; set; }
    }
}
