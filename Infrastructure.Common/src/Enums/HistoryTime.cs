/*
 * Seven history spans run from one hour to one month, numbered 0 to 6.
 */
namespace Infrastructure.Common.Enums;

public enum HistoryTime
{
	OneHour,
	TwelveHours,
	OneDay,
	ThreeDays,
	OneWeek,
	TwoWeeks,
	OneMonth
}
