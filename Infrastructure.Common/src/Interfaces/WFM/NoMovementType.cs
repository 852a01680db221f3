/*
 * No-movement alarm settings, field for field the same as MovementType but held under the
 * profile's no_movement key.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class NoMovementType : INoMovementType
    {
       public int? Timer { get; set; } 
       public int? Sensitivity { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
       [JsonProperty("ignore_if_charging")]
       public bool? IgnoreIfCharging { get; set; } 
    }
}
