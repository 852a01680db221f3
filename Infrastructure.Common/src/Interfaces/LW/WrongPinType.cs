/*
 * Settings for the wrong-PIN check from JSON: a timer, a repeat-alarm count, the PIN code, an
 * attempt count and a selection flag.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class WrongPinType : IWrongPinType
    {
        public int? Timer { get; set; }

        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }

        [JsonProperty("pin_code")]
        public string PinCode { get; set; }
        public int? Attempts {get; set; }
        public bool? IsSelected { get; set; }
    }
}
