/*
 * One timesheet day: a date token, shift time and name, detail rows, a summary and the list of
 * shift entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserTimeSheetType : IUserTimeSheetType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        public object Date { get; set; }
        [JsonProperty("shift_time")]
        public string ShiftTime { get; set; }
        [JsonProperty("shift_name")]
        public string ShiftName { get; set; }
        public ICollection<ShiftType> Details { get; set; }
        public UserTimeSheetSummaryType Summary { get; set; }
        /// <summary>
        /// AllShifts holds BreaksType items, not ShiftType, so each entry carries separate
        /// scheduled and actual start and end times.
        /// </summary>
        public ICollection<BreaksType> AllShifts { get; set; }
    }
}
