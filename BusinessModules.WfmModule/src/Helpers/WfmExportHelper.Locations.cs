/*
 * Exports a collection of location view models to an Excel workbook through Office COM interop.
 * The user picks a save path first, and cancelling ends the export before Excel starts. A bold
 * header row of localized labels is written, then one row per location from row 2. Columns are
 * auto-fitted, and the workbook is saved, closed and opened for the user.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Infrastructure.Common.Export;
using Infrastructure.Common.Helpers;
using System.Drawing;
using Infrastructure.Common.Extensions;
using Infrastructure.Localization;
using Form = System.Windows.Forms;
using CommonExtensions = Infrastructure.Common.Extensions;
using BusinessModules.WfmModule.ViewModels;

namespace BusinessModules.WfmModule.Helpers
{
    public static partial class WfmExportHelper
    {
        public static void ExportLocationsToExcel(ObservableCollection<LocationViewModel> locations)
        {
            try
            {
                // The suggested file name joins a localized label, an underscore and a 14-digit
                // stamp of the current time, year down to second.
                var locationNamePath = ChooseFolderToSave("ExportLocations_Lbl".Localize<string>() + "_" + DateTime.Now.ToNativeDigits("yyyyMMddHHmmss"));

                // An empty path means no location was chosen, so nothing is created.
                if (string.IsNullOrEmpty(locationNamePath))
                {
                    return;
                }

                Application excel = new Application();
                Workbook wb = excel.Workbooks.Add("");
                dynamic ws = wb.ActiveSheet;

                ws.Cells[1, 1] = "Name_Lbl".Localize<string>();
                ws.Cells[1, 2] = "Description_Lbl".Localize<string>();
                ws.Cells[1, 3] = "Location_Lbl".Localize<string>();
                ws.Cells[1, 4] = "Radius_Lbl".Localize<string>();
                ws.Cells[1, 5] = "Zoom_Lbl".Localize<string>();

                ws.Range["A1", "E1"].Font.Bold = true;
                ws.Range["A1", "E1"].VerticalAlignment = XlVAlign.xlVAlignCenter;


                var row = 2;
                foreach (var item in locations)
                {
                    ws.Cells[row, 1] = item.Name;
                    ws.Cells[row, 2] = item.Description;
                    // The 'as' cast yields null when Location is not an ObservableCollection of
                    // LocationOutputPair.
                    ws.Cells[row, 3] = ExportLocation(item.Location as ObservableCollection<LocationOutputPair>);
                    // Boxing a null Radius gives null, so the cell gets an empty string instead.
                    ws.Cells[row, 4] = (object)item.Radius ?? string.Empty;
                    ws.Cells[row, 5] = item.ZoomLevel;

                    row++;
                }

                // Runs after all rows are written, so the widths also fit the data values, not
                // just the headers.
                ws.Range["A1", "E1"].EntireColumn.AutoFit();

                wb.SaveAs(locationNamePath);
                wb.Close();

                excel.Quit();

                // Opens the saved file only after the workbook is closed and Excel has quit.
                ExportHelper.Open(locationNamePath);
            }
            catch(Exception ex)
            {
                // Failures are logged and swallowed, so the caller gets no signal that the export
                // failed.
                LoggerHelper.Error(ex, "ExportLocationsToExcel");
            }
           

        }
    }
}
