/*
 * High-speed alarm settings, held under a user profile's high_speed key; the speed value is a
 * string, while the timer and sensitivity are integers.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class HighSpeedType : IHighSpeedType
    {
        public int? Timer { get; set; }
        public int? Sensitivity { get; set; }
        [JsonProperty("high_speed")]
        public string HighSpeed { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        [JsonProperty("ignore_if_charging")]
        public bool? IgnoreIfCharging { get; set; }
    }
}
