/*
 * Holds the Summary of a UserTimeSheetType, binding three snake_case keys to strings with no
 * parsing or validation.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Daily hour totals as strings, for example "8:00".
    /// </summary>
    public class UserTimeSheetSummaryType:IUserTimeSheetSummaryType
    {
        /// <summary>
        /// Not computed from the other two here.
        /// </summary>
        [JsonProperty("total_hours")]
        public string TotalHours { get; set; }
        [JsonProperty("rest_hours")]
        public string RestHours { get; set; }
        [JsonProperty("work_hours")]
        public string WorkHours { get; set; }
    }
}
