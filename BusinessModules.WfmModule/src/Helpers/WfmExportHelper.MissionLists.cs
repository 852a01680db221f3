/*
 * Writes mission lists into a new Excel workbook through Office interop, then saves it to a
 * user-chosen path and opens it. Row 1 holds the headers. Each list then gets a block: its name in
 * column A, merged down the block, a bold sub-header row, and one row per ordered mission in
 * columns B–E. Errors are logged rather than rethrown.
 */
using BusinessModules.WfmModule.ViewModels;
using Infrastructure.Common.Export;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using DataTable = System.Data.DataTable;
using RadWindow = Telerik.Windows.Controls.RadWindow;
using Infrastructure.Common.Extensions;

namespace BusinessModules.WfmModule.Helpers;
public static partial class WfmExportHelper
{
    public static void ExportMissionListsToExcel(ObservableCollection<MissionListViewModel> missionLists)
    {
        try
        {
            // Default file name is the localized label plus a yyyyMMddHHmmss timestamp, so
            // repeated exports get distinct names.
            var saveFilePath = $"{"ExportOrderedMissions_Lbl".Localize()}_{DateTime.Now.ToNativeDigits("yyyyMMddHHmmss")}";

            var filename = ChooseFolderToSave(saveFilePath);
            // Returns before Excel is started when no path comes back.
            if (string.IsNullOrEmpty(filename))
                return;
            
            var excel = new Microsoft.Office.Interop.Excel.Application();
            var workbook = excel.Workbooks.Add("");
            var worksheet = workbook.ActiveSheet;

            // Add table headers
            worksheet.Cells[1, 1] = "Name_Lbl".Localize();
            worksheet.Cells[1, 2] = "OrderedMission_Lbl".Localize();

            // Merge cells for the title
            worksheet.Range[worksheet.Cells[1, 2], worksheet.Cells[1, 5]].Merge();
            worksheet.Range["A1", "B1"].Font.Bold = true;
            worksheet.Range["A1", "B1"].VerticalAlignment = XlVAlign.xlVAlignCenter;
            var row = 2;
            foreach (var list in missionLists)
            {
                // Add rows for each order
                worksheet.Cells[row, 1] = list.Name;
                var orderCount = list.OrderedMissions.Count;
                if (orderCount > 0)
                {
                    // Merges the parent row plus one row per order; a list at row 2 with 3 orders
                    // merges A2:A5.
                    worksheet.Range[worksheet.Cells[row, 1], worksheet.Cells[row + orderCount, 1]].Merge();
                    var orderRow = row + 1; // Start after the parent row

                    // Add headers for orderlists
                    worksheet.Cells[row, 2] = "No.";
                    worksheet.Cells[row, 3] = "Name_Lbl".Localize();
                    worksheet.Cells[row, 4] = "Min_Lbl".Localize();
                    worksheet.Cells[row, 5] = "Max_Lbl".Localize();

                    worksheet.Range[worksheet.Cells[row, 2], worksheet.Cells[row, 5]].Font.Bold = true;
                    foreach (var order in list.OrderedMissions)
                    {
                        worksheet.Cells[orderRow, 2] = order.SerialNumber;
                        // The null-conditional keeps an order without a Mission from throwing.
                        worksheet.Cells[orderRow, 3] = order.Mission?.Name;
                        worksheet.Cells[orderRow, 4] = order.MinTimes;
                        worksheet.Cells[orderRow, 5] = order.MaxTimes;                     
                        worksheet.Cells[orderRow, 3].WrapText = true;
                        orderRow++;
                    }
                }
                // Advances past the block: row 2 with 3 orders moves to row 6, and a list with no
                // orders takes only its name row.
                row += orderCount + 1;
                LoggerHelper.Trace("added task list named: " + list.Name +"to exel","ExportMissionListsToExcel") ;

            }

            var columnsRange = worksheet.Range["A1", "E1"];

            // Sizes the whole columns A–E, not just row 1.
            columnsRange.EntireColumn.AutoFit();

            // Save and close the Excel file
            workbook.SaveAs(filename);
            LoggerHelper.Trace("save file ",saveFilePath);
          
            // The workbook is saved before closing, and Excel quits before the file is handed to
            // ExportHelper.Open.
            workbook.Close();

            excel.Quit();
            ExportHelper.Open(filename);

        }
        catch (Exception exception)
        {
            // Any failure is only logged, so the caller gets no signal.
            LoggerHelper.Error(exception, "ExportMissionListsToExcel");

        }
    }
}
