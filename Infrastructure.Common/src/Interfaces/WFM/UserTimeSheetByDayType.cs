/*
 * One day's entry: a date typed object, the list of shift details, and a summary of that day's
 * hours.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserTimeSheetByDayType : IUserTimeSheetByDayType
    {
        [JsonProperty("date")]
        public object Date { get; set; }
        [JsonProperty("details")]
        public ICollection<ShiftType2> Details { get; set; }
        [JsonProperty("summary")]
        public UserTimeSheetSummaryType2 Summary { get; set; }
    }
}
