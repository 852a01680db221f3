/*
 * One summary entry: an object-typed date, plus working, break and total session durations as
 * strings.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IUserActivitySummaryObjectType
    {
        object SummaryDate { get; set; }
        string WorkingDurations { get; set; }
        string BreakDurations { get; set; }
        string TotalSessionDuration { get; set; }
    }
}
