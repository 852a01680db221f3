/*
 * Alarm settings for lack of movement: sensitivity, timer, repeat count and exemption while
 * charging.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface INoMovementType
    {
        int? Timer { get; set; }

        int? Sensitivity { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IgnoreIfCharging { get; set; }

        bool? IsSelected { get; set; }
    }
}
