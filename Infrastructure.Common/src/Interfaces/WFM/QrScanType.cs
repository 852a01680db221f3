/*
 * QR-scan alarm settings: a timer, the repeat-alarm count, an attempts count and the collection of
 * QR detail entries, shaped like the NFC and fingerprint types.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class QrScanType : IQrScanType
    {
       public int? Timer { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
       public ICollection<QrDetailOutPair> Values { get; set; } 
       public int? Attempts { get; set; } 
    }
}
