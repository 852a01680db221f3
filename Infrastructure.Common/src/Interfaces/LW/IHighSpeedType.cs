/*
 * Alarm settings for excessive speed: the speed limit as a string, sensitivity, timer, repeat
 * count and charging exemption.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IHighSpeedType
    {
        int? Timer { get; set; }

        int? Sensitivity { get; set; }

        string HighSpeed { get; set; }

        int? NumberOfRepetitiveAlarms { get; set; }

        bool? IgnoreIfCharging { get; set; }

        bool? IsSelected { get; set; }
    }
}
