/*
 * Short date orders. Default is 0, so an unset field reads as Default, and each alias shares its
 * member's number.
 */
namespace Infrastructure.Common.Enums
{
    public enum ShortDatePatterns
    {
        Default,
        UseApplicationDefault = Default,
        MonthBeforeDay,
        US = MonthBeforeDay,
        DayBeforeMonth,
        European = DayBeforeMonth,
        DDMMYYYY = DayBeforeMonth,
    }
}
