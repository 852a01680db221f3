/*
 * Has the same layout as INfcScanType, but its Values collection holds QR detail pairs.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IQrScanType
    {
        System.Collections.Generic.ICollection<QrDetailOutPair> Values { get; set; }
        int? Attempts { get; set; }
        int? Timer { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
    }
}
