/*
 * Settings for the no PTT/IM alarm: a timer, a minimum PTT burst length and the repeat-alarm
 * count.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class NoPttImType : INoPttImType
    {
       public int? Timer { get; set; } 
       [JsonProperty("min_ptt_burst_length")]
       public int? MinPttBurstLength { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
    }
}
