namespace BusinessModules.WfmModule.Helpers
{
    /// <summary>
    /// Columns of the "All" sheet written by WfmExportHelper.ExportReportsToExcel.
    /// </summary>
    public enum Columns
    {
        Type = 1,
        CreatedAt,
        CreatedByUser,
        WfmEventRemarks
    }

    /// <summary>
    /// Columns of the reports sheet written by WfmExportHelper.ExportReportsToExcel.
    /// </summary>
    public enum ReportColumns
    {
        ReportUser = 1,
        SubmittedUser,
        Name,
        Type,
        Time,
        Location,
        Media,
        QrCode,
        TextData
    }
}
