// Stand-in for FastReport (a report renderer), written for this project: the report and PDF export types the
// export helper names. There is no renderer here (and the .frx templates are absent), so exporting fails
// with NotSupportedException, which the export helper logs.
using System;

namespace FastReport
{
    using FastReport.Export.Pdf;

    public class Report
    {
        /// <summary>Renders the report into the named file through the given export.</summary>
        public void Export(PDFExport export, string fileName)
        {
            if (export == null) throw new ArgumentNullException(nameof(export));
            if (fileName == null) throw new ArgumentNullException(nameof(fileName));
            throw new NotSupportedException($"Cannot write {fileName}: this build has no report renderer.");
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport
    {
    }
}
