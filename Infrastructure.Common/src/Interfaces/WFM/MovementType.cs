/*
 * Settings for the tilt, shake or drop alarm, held under the profile's tilts_shaken_dropped key
 * rather than a key named after the class.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MovementType : IMovementType
    {
       public int? Timer { get; set; } 
       public int? Sensitivity { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
       [JsonProperty("ignore_if_charging")]
       public bool? IgnoreIfCharging { get; set; } 
    }
}
