/*
 * NFC-scan alarm settings: a timer, the repeat-alarm count, an attempts count and a collection of
 * NFC detail entries, mirroring the QR and fingerprint scan types.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class NfcScanType : INfcScanType
    {
       public int? Timer { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
       public ICollection<NfcDetailOutputPair> Values { get; set; } 
       public int? Attempts { get; set; } 
    }
}
