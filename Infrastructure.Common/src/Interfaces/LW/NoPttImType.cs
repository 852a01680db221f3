/*
 * Settings for the no-PTT/IM check, bound from JSON. All fields are nullable, so missing keys
 * leave them null rather than zero or false.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class NoPttImType : INoPttImType
    {
        public int? Timer { get; set; }

        [JsonProperty("min_ptt_burst_length")]
        public int? MinPttBurstLength { get; set; }

        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms { get; set; }

        public bool? IsSelected { get; set; }
    }
}
