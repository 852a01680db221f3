/*
 * Settings for the I-am-OK button check: a timer, a repeat-alarm count, and whether the check is
 * selected.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class OkButtonType : IOkButtonType
    {
        public int? Timer {get; set;}
        
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms {get; set;}

        public bool? IsSelected { get; set; }
    }
}
