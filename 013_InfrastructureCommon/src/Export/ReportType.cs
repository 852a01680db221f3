namespace Infrastructure.Common.Export
{
    /// <summary>
    /// Members are numbered in the order listed, starting with Messages as 0.
    /// </summary>
    public enum ReportType
    {
        Messages,
        IMTemplate = Messages,
        Sos,
        SosList = Sos,
        SosActionLog,
        SosLog = SosActionLog,
        Recording,
        RECORDING = Recording,
        FenceAlerts,
        FenceAlertReport = FenceAlerts,
        UserLocation,
        Events,
        QrData,
        WfmQrData = QrData
    }
}
