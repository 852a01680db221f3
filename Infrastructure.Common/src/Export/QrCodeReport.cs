/*
 * Carries one export record, an id plus QR text and its status, all set by the constructor and
 * exposed through IReportRecord.
 */
using Telerik.Windows.Data;

namespace Infrastructure.Common.Export
{
    public class QrCodeReport:IReportRecord
    {
        public QrCodeReport(string id,string qrText, string qrStatus)
        {
            Id = id;
            QrText = qrText;
            QrStatus = qrStatus;
        }
        public string Id { get; set; }
        public string QrText { get; set; }
        public string QrStatus { get; set; }
    }
}
