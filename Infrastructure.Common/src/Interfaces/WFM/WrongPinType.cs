/*
 * Wrong-PIN alarm settings: a timer, the repeat-alarm count, an attempts count and the PIN code
 * itself as a string.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class WrongPinType : IWrongPinType
    {
       public int? Timer { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
       [JsonProperty("pin_code")]
       public string PinCode { get; set; } 
       public int? Attempts { get; set; } 
    }
}
