/*
 * NFC scan check settings from JSON: a timer, an attempt count, a repeat-alarm count, a selection
 * flag, and a list of NfcDetailOutputPair entries, each pairing a code with its status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.LW
{
    public class NfcScanType : INfcScanType
    {
        public int? Timer { get; set; }

        public ICollection<NfcDetailOutputPair> Values { get; set; }

        public int? Attempts {get; set; }

        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms {get; set;}

        public bool? IsSelected { get; set; }
    }

    public class NfcDetailOutputPair : INfcDetailOutputPair
    {
        /// <summary>
        /// Bound to the upper-case "NFC_" keys, which must match the payload for these values to
        /// fill.
        /// </summary>
        [JsonProperty("NFC_Status")]
        public NfcStatus? NfcStatus { get; set; }

        [JsonProperty("NFC_Code")]
        public string NfcCode { get; set; }
    }
}
