/*
 * No-location alarm settings: a timer, the repeat-alarm count and an ignore-if-charging flag, plus
 * no_gps and no_wifi_cellular_location flags for the two location sources.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class NoLocationType : INoLocationType
    {
       public int? Timer { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
       [JsonProperty("ignore_if_charging")]
       public bool? IgnoreIfCharging { get; set; } 
       [JsonProperty("no_gps")]
       public bool? NoGps { get; set; } 
       [JsonProperty("no_wifi_cellular_location")]
       public bool? NoWifiCellularLocation { get; set; } 
    }
}
