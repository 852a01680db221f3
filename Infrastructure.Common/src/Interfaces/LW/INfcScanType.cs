/*
 * NFC scan alarm settings: the code entries, allowed attempts, timer, repeat count and on/off
 * flag.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface INfcScanType
    {
        int? Timer { get; set; }

        System.Collections.Generic.ICollection<NfcDetailOutputPair> Values { get; set; }

        int? Attempts { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IsSelected { get; set; }
    }
}
