/*
 * Describes one QR code with its type and status, bound to the JSON keys QR_Code, QR_type and
 * QR_Status in that exact casing.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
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
