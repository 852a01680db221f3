/*
 * Exports a collection of question view models to a new Excel workbook through Office interop. It
 * first asks for a save path, then writes a bold header row and one row per question, with options
 * and expected answers joined by semicolons. It then autofits the columns, saves and closes the
 * workbook, quits Excel and opens the saved file. Any exception is logged instead of thrown.
 */
using BusinessModules.WfmModule.ViewModels;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Export;
using Infrastructure.Common.Extensions;
using System;
using Infrastructure.Localization;

namespace BusinessModules.WfmModule.Helpers
{
    public static partial class WfmExportHelper
    {
        public static void ExportQuestionsToExcel(ObservableCollection<QuestionViewModel> questions)
        {
            try
            {
                // The suggested file name is the localized label, an underscore and a
                // yyyyMMddHHmmss timestamp.
                string path = ChooseFolderToSave(
                    LocalizeMarkupExtension.Localize<string>("ExportQuestions_Lbl", "", "") + "_" + DateTime.Now.ToNativeDigits("yyyyMMddHHmmss"));

                // A null or empty path ends the export before Excel is started.
                if (string.IsNullOrEmpty(path))
                    return;

                Excel::Application app = new Excel.Application();
                Excel::Workbook wb = app.Workbooks.Add("");
                dynamic sheet = wb.ActiveSheet;

                sheet.Cells[1, 1] = LocalizeMarkupExtension.Localize<string>("WfmQuestionHdr_Lbl", "", "");
                sheet.Cells[1, 2] = LocalizeMarkupExtension.Localize<string>("OptionalAnswers_Lbl", "", "");
                sheet.Cells[1, 3] = LocalizeMarkupExtension.Localize<string>("WfmExpectedAnswersHdr_Lbl", "", "");
                sheet.Cells[1, 4] = LocalizeMarkupExtension.Localize<string>("Type_Lbl", "", "");
                sheet.Cells[1, 5] = LocalizeMarkupExtension.Localize<string>("IsRequired_Lbl", "", "");
                sheet.Range["A1", "E1"].Font.Bold = true;
                sheet.Range["A1", "E1"].VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                // Interop cells are 1-based and row 1 holds the headers, so data starts at row 2.
                int i = 2;
                foreach (QuestionViewModel item in questions)
                {
                    sheet.Cells[i, 1] = item.Question;
                    sheet.Cells[i, 2] = string.Join(";", item.Options);
                    sheet.Cells[i, 3] = string.Join(";", item.ExpectedAns);
                    sheet.Cells[i, 4] = item.QuestionsType;
                    // Anything other than true is written as 0.
                    sheet.Cells[i, 5] = item.IsRequired == true ? 1 : 0;
                    i++;
                }
                // Autofitting the entire columns of A1:E1 sizes columns A to E to all of their
                // rows, not just the header.
                dynamic excelCells = sheet.Range["A1", "E1"];
                excelCells.EntireColumn.AutoFit();

                wb.SaveAs(path);
                wb.Close();
                app.Quit();
                ExportHelper.Open(path);
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller gets no signal that the export
                // failed.
                LoggerHelper.Error(ex, nameof(ExportQuestionsToExcel));
            }
        }
    }
}
