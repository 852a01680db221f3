/*
 * I-am-OK button alarm settings: just a timer and a repeat count, both nullable.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class OkButtonType : IOkButtonType
    {
       public int? Timer { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
    }
}
