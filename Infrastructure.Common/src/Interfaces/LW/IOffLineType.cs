/*
 * Alarm settings for going offline: timer, repeat count, on/off flag.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IOffLineType
    {
        int? Timer { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IsSelected { get; set; }
    }
}
