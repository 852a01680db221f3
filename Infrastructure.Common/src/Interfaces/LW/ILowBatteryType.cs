/*
 * Alarm settings for low battery: percentage threshold, timer, repeat count and an exemption while
 * charging.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface ILowBatteryType
    {
        int? Timer { get; set; }

        int? LowPercentage { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IgnoreIfCharging { get; set; }

        bool? IsSelected { get; set; }
    }
}
