/*
 * Settings for the I-am-OK check: timer, repeat count, on/off flag.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IOkButtonType
    {
        int? Timer { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IsSelected { get; set; }
    }
}
