/*
 * Alarm settings for battery overheating: a Celsius threshold, timer, repeat count and an
 * exemption while charging.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IBatteryHighTemperatureType
  {
      int? Timer { get; set; }

      decimal? Celsius { get; set; }

      int? NumberOfRepetitiveAlarms { get; set; }

      bool? IgnoreIfCharging { get; set; }

      bool? IsSelected { get; set; }
  }
}
