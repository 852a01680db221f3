/*
 * Fingerprint-scan check settings read from JSON: a timer, an attempt count, a repeat-alarm count,
 * a selection flag, and a list of status and value pairs held in FingerPrintDetailOutputPair.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.LW
{
    public class FingerPrintScanType : IFingerPrintScanType
    {
        public int? Timer { get; set; }
        
        /// <summary>
        /// This is the only snake-case key; the other fields bind by their property names.
        /// </summary>
        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms {get; set;}

        public ICollection<FingerPrintDetailOutputPair> Values { get; set; }

        public int? Attempts {get; set; }
        
        public bool? IsSelected { get; set; }
    }

    public class FingerPrintDetailOutputPair : IFingerPrintDetailOutputPair
    {
        public FingerprintStatusEnum? Status { get; set; }

        public string Value { get; set; }
    }
}
