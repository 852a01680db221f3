/*
 * Total, rest and work hours, each typed object, so any JSON value, number or string, deserializes
 * without type conversion.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserTimeSheetSummaryType2 : IUserTimeSheetSummaryType2
    {
        [JsonProperty("total_hours")]
        public object TotalHours { get; set; }
        [JsonProperty("rest_hours")]
        public object RestHours { get; set; }
        [JsonProperty("work_hours")]
        public object WorkHours { get; set; }
    }
}
