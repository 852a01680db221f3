/*
 * Low-battery alarm settings: a percentage threshold, a timer, the repeat-alarm count and the
 * ignore_if_charging flag; null means the key was absent.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class LowBatteryType : ILowBatteryType
    {
       public int? Timer { get; set; } 
       [JsonProperty("low_percentage")]
       public int? LowPercentage { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
       [JsonProperty("ignore_if_charging")]
       public bool? IgnoreIfCharging { get; set; } 
    }
}
