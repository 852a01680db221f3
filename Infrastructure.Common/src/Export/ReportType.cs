/*
 * Eight kinds of export report, numbered 0 to 7 in declared order.
 */
namespace Infrastructure.Common.Export
{
    public enum ReportType
    {
        Messages,
        Sos,
        SosActionLog,
        Recording,
        FenceAlerts,
        UserLocation,
        Events,
        QrData
    }
}
