/*
 * Battery high-temperature alarm settings: timer, Celsius value, repetitive-alarm count and an
 * ignore-if-charging flag, all nullable.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IBatteryHighTemperatureType
    {
        int? Timer { get; set; }
        decimal? Celsius { get; set; }
        int? NumberOfRepetitiveAlarms { get; set; }
        bool? IgnoreIfCharging { get; set; }
    }
}
