/*
 * Describes one sensor, with every attribute held as a string, including Power, MaxRange and
 * IsWakeUpSensor, so callers must parse them.
 */
namespace Infrastructure.Common.Interfaces.WFM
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
