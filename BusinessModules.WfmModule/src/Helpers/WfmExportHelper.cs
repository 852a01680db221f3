/*
 * Exports mission view models to a new Excel workbook through Office interop. It builds a
 * timestamped file name from a localized label and gets a save path from ChooseFolderToSave. It
 * then writes a bold header row and one row per mission across thirteen columns, auto-fits the
 * columns, saves, closes and quits Excel, and opens the saved file. Any exception is logged and
 * swallowed, so callers get no error signal.
 */
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Export;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using BusinessModules.WfmModule.ViewModels;
using System;
using System.Collections.ObjectModel;

namespace BusinessModules.WfmModule.Helpers
{
    public static partial class WfmExportHelper
    {
        public static void ExportTasksToExcel(ObservableCollection<MissionViewModel> missions)
        {
            try
            {
                var excelFileName = $"{"ExportTasks_Lbl".Localize<string>()}_{DateTime.Now.ToNativeDigits("yyyyMMddHHmmss")}";
                var absoluteFilePath = ChooseFolderToSave(excelFileName);
                // A null or empty path ends the export here, before any Excel instance is started.
                if (string.IsNullOrEmpty(absoluteFilePath))
                    return;

                // If a later step throws, the catch block only logs, so this Excel instance is not
                // quit.
                var excelApp = new Microsoft.Office.Interop.Excel.Application();
                var excelBook = excelApp.Workbooks.Add("");
                // Declaring the sheet as dynamic lets the Cells and Range members be used without
                // casts.
                dynamic worksheet = excelBook.ActiveSheet;

                // Set headers
                worksheet.Cells[1, 1] = "Name_Lbl".Localize<string>();
                worksheet.Cells[1, 2] = "Description_Lbl".Localize<string>();
                worksheet.Cells[1, 3] = "QrCodeHdr_Lbl".Localize<string>();
                worksheet.Cells[1, 4] = "Location_Lbl".Localize<string>();
                worksheet.Cells[1, 5] = "WfmCheckList_Lbl".Localize<string>();
                worksheet.Cells[1, 6] = "StartTime_Lbl".Localize<string>();
                worksheet.Cells[1, 7] = "Duration_Lbl".Localize<string>();
                worksheet.Cells[1, 8] = "Activity_Lbl".Localize<string>();
                worksheet.Cells[1, 9] = "Nfc_Lbl".Localize<string>();
                worksheet.Cells[1, 10] = "Tags_Lbl".Localize<string>();
                worksheet.Cells[1, 11] = "Supervisor_Lbl".Localize<string>();
                worksheet.Cells[1, 12] = "BreakCategory_Lbl".Localize<string>();
                worksheet.Cells[1, 13] = "Culture";

                // Format header row
                worksheet.Range["A1", "M1"].Font.Bold = true;
                worksheet.Range["A1", "M1"].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;

                // Marks the start-time column as text from row 2 through the last data row, so
                // Excel stores the formatted string as written; for example, five missions give
                // F2:F6.
                worksheet.Range("F2", $"F{missions.Count + 1}").NumberFormat = "@";

                // Row 1 holds the headers, so mission data starts at row 2.
                int row = 2;
                foreach (var x in missions)
                {
                    worksheet.Cells[row, 1] = x.Name;
                    worksheet.Cells[row, 2] = x.Description;
                    worksheet.Cells[row, 3] = string.Join(";", x.PrQrCodeCollection);
                    worksheet.Cells[row, 4] = ExportLocation(x.LocationCollectionVm);
                    worksheet.Cells[row, 5] = x.Checklist != null ? x.Checklist.Name : string.Empty;
                    // A StartTime that is null or not a DateTime leaves the cell blank.
                    worksheet.Cells[row, 6] = x.StartTime is DateTime time ? time.ToString(UIElements.DateTimeStringFormat) : string.Empty;
                    worksheet.Cells[row, 7] = x.Duration.HasValue ? x.Duration.ToString() : string.Empty;
                    worksheet.Cells[row, 8] = x.Activity.ToString();
                    worksheet.Cells[row, 9] = string.Join(";", x.NfcCollection);
                    worksheet.Cells[row, 10] = string.Join(";", x.Tags);
                    worksheet.Cells[row, 11] = x.SupervisorUser?.Name ?? string.Empty;
                    // The cast to Enum lets the FriendlyString extension produce the cell text.
                    worksheet.Cells[row, 12] = ((Enum)x.BreakCategory).FriendlyString();
                    // Every row repeats the format string used for column 6, so the start-time
                    // text can be read back with it.
                    worksheet.Cells[row, 13] = UIElements.DateTimeStringFormat;

                    row++;
                }

                // Auto-fit columns
                worksheet.Range["A1", "M1"].EntireColumn.AutoFit();

                // Save and close Excel
                ((Microsoft.Office.Interop.Excel._Workbook)excelBook).SaveAs(absoluteFilePath, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                ((Microsoft.Office.Interop.Excel._Workbook)excelBook).Close(Type.Missing, Type.Missing, Type.Missing);
                // Quitting after Close ends the Excel process that this method started.
                excelApp.Quit();

                // Open the exported Excel file in the operating system
                ExportHelper.Open(absoluteFilePath);
            }
            catch (Exception e)
            {

                // The error is logged under the method name and not rethrown.
                LoggerHelper.Error(e, "ExportTasksToExcel");
            }

        }
    }
}
