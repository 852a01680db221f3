/*
 * Offline alarm settings, made up of only a timer and a repeat-alarm count.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class OffLineType : IOffLineType
    {
       public int? Timer { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
    }
}
