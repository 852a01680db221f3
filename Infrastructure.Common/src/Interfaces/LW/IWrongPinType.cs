/*
 * Wrong PIN alarm settings: the PIN, allowed attempts, timer, repeat count and on/off flag.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IWrongPinType
    {
        int? Timer { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        string PinCode { get; set; }

        int? Attempts { get; set; }

        bool? IsSelected { get; set; }
    }
}
