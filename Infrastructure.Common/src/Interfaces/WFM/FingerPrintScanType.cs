/*
 * Fingerprint-scan alarm settings: a timer, the repeat-alarm count, an attempts count and the list
 * of fingerprint values with their statuses.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class FingerPrintScanType : IFingerPrintScanType
    {
       public int? Timer { get; set; } 
       [JsonProperty("number_of_repetitive_alarms")]
       public int? NumberOfRepetitiveAlarms { get; set; } 
       public ICollection<FingerPrintDetailOutputPair> Values { get; set; } 
       public int? Attempts { get; set; } 
    }
}
