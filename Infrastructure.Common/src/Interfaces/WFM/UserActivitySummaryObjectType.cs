/*
 * One day's activity totals: the summary date as a raw token, and working, break and total session
 * durations as strings.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserActivitySummaryObjectType: IUserActivitySummaryObjectType
    {
        [JsonProperty("summary_date")]
        public object SummaryDate { get; set; }
        [JsonProperty("working_durations")]
        public string WorkingDurations { get; set; }
        [JsonProperty("break_durations")]
        public string BreakDurations { get; set; }
        /// <summary>
        /// This key starts with a capital T, unlike the other keys here, and is written exactly so.
        /// </summary>
        [JsonProperty("Total_session_duration")]
        public string TotalSessionDuration { get; set; }
    }
}
