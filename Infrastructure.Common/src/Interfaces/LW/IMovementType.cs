/*
 * Alarm settings for movement: sensitivity, timer, repeat count and an exemption while charging.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IMovementType
    {
        int? Timer { get; set; }

        int? Sensitivity { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IgnoreIfCharging { get; set; }

        bool? IsSelected { get; set; }
    }
}
