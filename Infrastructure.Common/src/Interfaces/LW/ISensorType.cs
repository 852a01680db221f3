/*
 * Describes one device sensor; every field, even numeric ranges and the wake-up flag, is held as a
 * string.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface ISensorType
{
    string Name { get; set; }

    string Vendor { get; set; }

    string Power { get; set; }

    string Resolution { get; set; }

    string MaxRange { get; set; }

    string MinDelay { get; set; }

    string Type { get; set; }

    string MaxDelay { get; set; }

    string ReportingMode { get; set; }

    string IsWakeUpSensor { get; set; }
}
}
