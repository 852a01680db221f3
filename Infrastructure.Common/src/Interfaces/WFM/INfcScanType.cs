/*
 * Holds NFC code and status pairs, plus nullable attempts, timer and repeat-alarm count.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface INfcScanType
    {
        System.Collections.Generic.ICollection<NfcDetailOutputPair> Values { get; set; }
        int? Attempts { get; set; }
        int? Timer { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
       
    }
}
