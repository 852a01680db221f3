/*
 * Shift record that Newtonsoft.Json maps from snake_case keys through JsonProperty attributes.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ShiftType2 : IShiftType2
    {
        [JsonProperty("shift_name")]
        public string ShiftName { get; set; }
        /// <summary>
        /// Nullable, so a missing or null "type" value leaves this null.
        /// </summary>
        [JsonProperty("type")]
        public UserTimeSheetActivityEnum? Type { get; set; }
        [JsonProperty("scheduled")]
        public object Scheduled { get; set; }
        [JsonProperty("actual")]
        public object Actual { get; set; }
    }
}
