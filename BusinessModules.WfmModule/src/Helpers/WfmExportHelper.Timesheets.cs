/*
 * Writes a sequence of daily timesheets into a new Excel workbook through Office interop, saves it
 * to the given path and then opens it. Each timesheet becomes a stacked block: a gray header row
 * with a summary row under it, then a gray detail header and one row per detail entry. A single
 * running row index places every block, so each block's height depends on its detail count. Any
 * exception is logged rather than thrown to the caller.
 */
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Export;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using BusinessModules.WfmModule.ViewModels;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BusinessModules.WfmModule.Helpers
{
    public static partial class WfmExportHelper
    {
        /// <summary>
        /// The same phoneNumber and userName are written into the summary row of every block, so
        /// all timesheets are assumed to belong to one user.
        /// </summary>
        public static void ExportTimesheetsToExcel(IEnumerable<UserTimesheetViewModel> timeSheets, string phoneNumber, string userName, string filePath)
        {
            try
            {
                // An empty path returns before Excel is started, so no workbook is created or
                // opened.
                if (string.IsNullOrEmpty(filePath))
                {
                    return;
                }

                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook excelWorkbook = excelApp.Workbooks.Add("");
                // The sheet is dynamic so Cells and Range are resolved at run time.
                dynamic excelSheet = excelWorkbook.ActiveSheet;

                // Example: a block starting at row 1 with 3 details has headers on rows 1 and 5,
                // summary on row 2 and details on rows 6 to 8. The next block starts at row 1 + 3
                // + 8 = 12.
                int rowIndex = 1;
                foreach (var timeSheet in timeSheets)
                {
                    excelSheet.Cells[rowIndex, 1] = LocalizeMarkupExtension.Localize<string>("PhoneNumber_Lbl", "", "");
                    excelSheet.Cells[rowIndex, 2] = LocalizeMarkupExtension.Localize<string>("LocationHistoryTableUserName_Hdr", "", "");
                    excelSheet.Cells[rowIndex, 3] = LocalizeMarkupExtension.Localize<string>("SosListTableDate_Hdr", "", "");
                    excelSheet.Cells[rowIndex, 4] = LocalizeMarkupExtension.Localize<string>("Day_Lbl", "", "");
                    excelSheet.Cells[rowIndex, 5] = LocalizeMarkupExtension.Localize<string>("BreakHours_Lbl", "", "");
                    excelSheet.Cells[rowIndex, 6] = LocalizeMarkupExtension.Localize<string>("WorkHours_Lbl", "", "");
                    excelSheet.Cells[rowIndex, 7] = LocalizeMarkupExtension.Localize<string>("TotalHours_Lbl", "", "");
                    excelSheet.Cells[rowIndex + 4, 1] = LocalizeMarkupExtension.Localize<string>("Type_Lbl", "", "");
                    excelSheet.Cells[rowIndex + 4, 2] = LocalizeMarkupExtension.Localize<string>("Actual_Lbl", "", "");
                    excelSheet.Cells[rowIndex + 4, 3] = LocalizeMarkupExtension.Localize<string>("Scheduled_Lbl", "", "");

                    excelSheet.Range[string.Concat("A", rowIndex), string.Concat("G", rowIndex)].Font.Bold = true;
                    excelSheet.Range[string.Concat("A", rowIndex), string.Concat("G", rowIndex)].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    excelSheet.Range[string.Concat("A", (rowIndex + 4).ToString()), string.Concat("G", (rowIndex + 4).ToString())].Font.Bold = true;
                    excelSheet.Range[string.Concat("A", (rowIndex + 4).ToString()), string.Concat("G", (rowIndex + 4).ToString())].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // ColorTranslator.ToOle turns the color into the OLE integer that Excel's
                    // Interior.Color takes.
                    excelSheet.Range[string.Concat("A", rowIndex), string.Concat("G", rowIndex)].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    excelSheet.Range[string.Concat("A", (rowIndex + 4).ToString()), string.Concat("G", (rowIndex + 4).ToString())].Interior.Color = ColorTranslator.ToOle(Color.LightGray);


                    // Text format is set before the value so Excel keeps the phone number as
                    // typed, for example with leading zeros, instead of converting it to a number.
                    excelSheet.Cells[rowIndex + 1, 1].NumberFormat = "@";
                    excelSheet.Cells[rowIndex + 1, 1] = phoneNumber;
                    excelSheet.Cells[rowIndex + 1, 2] = userName;
                    // A null Date makes this cast throw, which ends the export in the catch block
                    // before anything is saved.
                    excelSheet.Cells[rowIndex + 1, 3] = ((DateTime)timeSheet.Date).ToString(UIElements.ShortDateStringFormat);
                    excelSheet.Cells[rowIndex + 1, 4] = ((DateTime)timeSheet.Date).DayOfWeek.ToString();
                    excelSheet.Cells[rowIndex + 1, 5] = FormatNullableDateTimeOffset(timeSheet.Summary.RestHours);
                    excelSheet.Cells[rowIndex + 1, 6] = FormatNullableDateTimeOffset(timeSheet.Summary.WorkHours);
                    excelSheet.Cells[rowIndex + 1, 7] = FormatNullableDateTimeOffset(timeSheet.Summary.TotalHours);

                    excelSheet.Range["A5", "M5"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    foreach (var detail in timeSheet.Details)
                    {
                        excelSheet.Cells[rowIndex + 5, 1] = detail.Type.FriendlyString();
                        // Actual is turned into text, parsed back into a DateTime and written as a
                        // short time. A null value leaves the cell empty.
                        excelSheet.Cells[rowIndex + 5, 2] = detail.Actual != null ? DateTime.Parse(detail.Actual.ToString()).ToString(UIElements.ShortTimeStringFormat) : string.Empty;
                        excelSheet.Cells[rowIndex + 5, 3] = detail.Scheduled != null ? DateTime.Parse(detail.Scheduled.ToString()).ToString(UIElements.ShortTimeStringFormat) : string.Empty;
                        // The row index moves down per detail, and the extra 8 below adds the
                        // block's fixed height. Even an empty Details list moves the next block 8
                        // rows down.
                        rowIndex += 1;
                    }
                    rowIndex += 8;
                }
                var columnsRange = excelSheet.Range["A1", "G1"];
                // AutoFit sizes columns A to G over all their rows, not only row 1.
                columnsRange.EntireColumn.AutoFit();

                excelWorkbook.SaveAs(filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // The workbook is closed and Excel quits before the file is handed to
                // ExportHelper.Open.
                excelWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
                excelApp.Quit();
                ExportHelper.Open(filePath);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "ExportTimesheetsToExcel");
            }
        }
    }
}
