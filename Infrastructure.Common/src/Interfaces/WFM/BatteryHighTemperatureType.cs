/*
 * Alarm settings for battery overheating, held under a user profile's battery_high_temperature
 * key; every field is nullable, so an absent key leaves null.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class BatteryHighTemperatureType : IBatteryHighTemperatureType
    {
        public int? Timer { get; set; }
        public decimal? Celsius { get; set; }
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }
        [JsonProperty("ignore_if_charging")]
        public bool? IgnoreIfCharging { get; set; }
    }
}
