/*
 * Describes one scanned code entry: its symbology (QR, Data Matrix, Aztec or PDF417), the code
 * text and a match status. Every enum member carries an upper-case EnumMember string, such as
 * PDF_417 for Pdf417.
 */
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.LW
{
    public enum QrType
    {
        [EnumMember(Value = "QR_CODE")]
        QrCode,

        [EnumMember(Value = "DATA_MATRIX")]
        DataMatrix,

        [EnumMember(Value = "AZTEC")]
        Aztec,

        [EnumMember(Value = "PDF_417")]
        Pdf417
    }

    public enum QrStatus
    {
        [EnumMember(Value = "MATCH")]
        Match,

        [EnumMember(Value = "NOT_MATCH")]
        NotMatch
    }

    public interface IQrDetailOutPair
    {
        QrType? QrType { get; set; }

        QrStatus? QrStatus { get; set; }

        string QrCode { get; set; }
    }
}
