/*
 * Pairs one NFC code with its status, bound to the JSON keys NFC_Code and NFC_Status in that exact
 * casing.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class NfcDetailOutputPair : INfcDetailOutputPair
    {
        [JsonProperty("NFC_Status")]
        public NfcStatus? NfcStatus { get; set; }

        [JsonProperty("NFC_Code")]
        public string NfcCode { get; set; }
    }
}
