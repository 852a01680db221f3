/*
 * Writes one timesheet summary into a new Excel workbook through COM interop. The first row holds
 * bold, light-grey column labels from localization, and the second row holds the summary's values.
 * The workbook is then saved to the given path, Excel is closed, and the saved file is opened. Any
 * exception along the way is logged instead of thrown.
 */
using System;
using System.Drawing;
using Infrastructure.Common.Export;
using Infrastructure.Common.Helpers;
using Excel = Microsoft.Office.Interop.Excel;
using Infrastructure.Localization;
using Infrastructure.Common.Constants;
using BusinessModules.WfmModule.ViewModels;

namespace BusinessModules.WfmModule.Helpers
{
    public static partial class WfmExportHelper
    {
        public static void ExportTimesheetSummaryToExcel(TimesheetSummary timesheetSummary, string filePath)
        {
            try
            {
                // A null or empty path ends the method before Excel is started, so nothing is
                // created, saved or opened.
                if (string.IsNullOrEmpty(filePath))
                    return;

                Excel.Application app = new Excel.Application();
				Excel.Workbook workbook = app.Workbooks.Add("");
			    dynamic worksheet = workbook.ActiveSheet;
                int startIndex = 1;
                worksheet.Cells[startIndex, 1] = LocalizeMarkupExtension.Localize<string>("PhoneNumber_Lbl", "", "");
                worksheet.Cells[startIndex, 2] = LocalizeMarkupExtension.Localize<string>("LocationHistoryTableUserName_Hdr", "", "");
                worksheet.Cells[startIndex, 3] = LocalizeMarkupExtension.Localize<string>("FromHdr_Lbl", "", "");
                worksheet.Cells[startIndex, 4] = LocalizeMarkupExtension.Localize<string>("ToHdr_Lbl", "", "");
                worksheet.Cells[startIndex, 5] = LocalizeMarkupExtension.Localize<string>("BreakHours_Lbl", "", "");
                worksheet.Cells[startIndex, 6] = LocalizeMarkupExtension.Localize<string>("WorkHours_Lbl", "", "");
                worksheet.Cells[startIndex, 7] = LocalizeMarkupExtension.Localize<string>("TotalHours_Lbl", "", "");
                worksheet.Range["A" + startIndex, "G" + startIndex].Font.Bold = true;
                worksheet.Range["A" + startIndex, "G" + startIndex].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                ((Excel.Range)worksheet.Range["A" + startIndex, "G" + startIndex]).Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.LightGray);
                // Moves from the header row (1) to the single data row (2).
                startIndex++;

                // Text format is set on the first data cell before the user id is written, so
                // Excel keeps the value exactly as typed, for example without dropping leading
                // zeros.
                worksheet.Cells[startIndex, 1].NumberFormat = "@";

                worksheet.Cells[startIndex, 1] = timesheetSummary.UserId;
                worksheet.Cells[startIndex, 2] = timesheetSummary.UserName;
                worksheet.Cells[startIndex, 3] = timesheetSummary.From.ToString(UIElements.ShortDateStringFormat);
                worksheet.Cells[startIndex, 4] = timesheetSummary.To.ToString(UIElements.ShortDateStringFormat);
                // Hours are written as strings with two decimals, for example 7.5 becomes "7.50".
                worksheet.Cells[startIndex, 5] = timesheetSummary.TotalBreakHours.ToString("0.00");
                worksheet.Cells[startIndex, 6] = timesheetSummary.TotalWorkHours.ToString("0.00");
                worksheet.Cells[startIndex, 7] = timesheetSummary.TotalHours.ToString("0.00");

                worksheet.Range["A5", "G5"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                // AutoFit sizes entire columns A through G to both the header and data rows.
                worksheet.Range["A1", "G1"].EntireColumn.AutoFit();
				workbook.SaveAs(filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // The workbook is closed and Excel quit before the saved file is passed to
                // ExportHelper.Open.
                workbook.Close();
                app.Quit();
                ExportHelper.Open(filePath);
            }
            catch (Exception ex)
            {
                // The error is logged under this method's name and swallowed, so the caller gets
                // no sign that the export failed.
                LoggerHelper.Error(ex, nameof(ExportTimesheetSummaryToExcel));
            }
        }
    }
}
