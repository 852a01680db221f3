/*
 * Pairs one NFC code string with its nullable status.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface INfcDetailOutputPair
    {
        NfcStatus? NfcStatus { get; set; }
        string NfcCode { get; set; }
    }
}
