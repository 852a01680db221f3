/*
 * Declares a nullable timer, alarm repeat count and attempt count alongside a PIN string.
 */
using Infrastructure.Common.Interfaces;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IWrongPinType
    {
        int? Timer { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
        string PinCode { get; set; }
        int? Attempts { get; set; }
    }
}
