/*
 * QR scan check settings from JSON: a timer, an attempt count, a repeat-alarm count, a selection
 * flag, and a list of QrDetailOutPair entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.LW
{
    public class QrScanType : IQrScanType
    {
        public int? Timer { get; set; }

        public ICollection<QrDetailOutPair> Values { get; set; }

        public int? Attempts {get; set; }

        [JsonProperty("number_of_repetitive_alarms")]
        public int? NumberOfRepetitiveAlarms {get; set;}

        public bool? IsSelected { get; set; }
    }

    /// <summary>
    /// One scanned QR entry, holding a code together with its type and status. It is bound from the
    /// "QR_"-prefixed keys.
    /// </summary>
    public class QrDetailOutPair : IQrDetailOutPair
    {
        [JsonProperty("QR_type")]
        public QrType? QrType { get; set; }

        [JsonProperty("QR_Status")]
        public QrStatus? QrStatus { get; set; }

        [JsonProperty("QR_Code")]
        public string QrCode { get; set; }
    }
}
