/*
 * One QR code string with a nullable type and a nullable status.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IQrDetailOutPair
    {
        QrType? QrType { get; set; }
        QrStatus? QrStatus { get; set; }
        string QrCode { get; set; }
    }
}
