/*
 * Writes a list of event records into a new Excel workbook through Office interop, saves it to the
 * given path and then passes that path to ExportHelper.Open. ExportReportsToExcel first sets up a
 * report sheet and an "All" sheet, then adds one sheet per distinct event type that has its own
 * layout, each with a header row. A single pass over the records writes every record to the All
 * sheet and routes it by its return type to the matching sheet, each sheet keeping its own row
 * counter. Header rows are then bolded and columns auto-fitted before the workbook is saved,
 * closed and Excel quit; any exception is logged rather than thrown.
 */
using Infrastructure.Common.Export;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace BusinessModules.WfmModule.Helpers
{
    public static partial class WfmExportHelper
    {
        /// <summary>
        /// Nothing is returned and no exception escapes, so callers cannot tell success from
        /// failure except through the log or the file on disk. An empty list still produces a saved
        /// workbook with the report and All sheets holding only their header rows. A null list
        /// makes the first Select throw, and that exception is caught and logged like any other.
        /// </summary>
        public static void ExportReportsToExcel(List<IEventType> eventRecords, string filePath)
        {
            try
            {
                // Starts Excel through the interop constructor. This
                // throws when Excel is not installed, and the catch below logs it.
                Application excel = new Application();
                // Adding a workbook gives it one default sheet, which becomes the report sheet
                // through ActiveSheet below.
                Workbook workbook = excel.Workbooks.Add(string.Empty);
                // ActiveSheet is typed as dynamic here, so every member access on activeWorksheet
                // is bound at run time: a misspelled member compiles but fails only when the line
                // runs.
                dynamic activeWorksheet = workbook.ActiveSheet;
                activeWorksheet.Name = "LocationHistoryReportsButton_Lbl".Localize();

                // Each per-type sheet stays null unless its event type occurs in the input; the
                // write loop and the formatting block both test for null before touching a sheet.
                Worksheet missionSheet = null;
                Worksheet missionList = null;
                Worksheet missionListAssignment = null;
                Worksheet checkList = null;
                Worksheet question = null;
                Worksheet reportAssignment = null;
                Worksheet location = null;

                // Adding after the current last sheet appends, so the order is report sheet, All
                // sheet, then the per-type sheets in the order they are created below.
                Worksheet worksheet = (Worksheet)excel.Sheets.Add(After: excel.Sheets[excel.Sheets.Count]);
                // The whole of column 3 is set to the text format "@" before any data is written,
                // so values placed there are kept as typed text instead of being converted by
                // Excel.
                worksheet.Columns[3, Type.Missing].NumberFormat = "@";
                worksheet.Name = "All_Lbl".Localize();

                // EventObjectReturnType is nullable on the record, so OfType drops the null
                // entries and Distinct makes sure each sheet is created at most once, however many
                // records share a type. ReportType has no case here because reports go to the
                // report sheet that already exists, and any other type not listed gets no sheet of
                // its own.
                foreach (var eventReturnType in eventRecords.Select(e => e.EventObjectReturnType).Distinct().OfType<EventObjectReturnType>())
                {
                    switch (eventReturnType)
                    {
                        // Sheet names come from the enum member names, and row 1 receives the
                        // localized headers. The column positions here must match the hard-coded
                        // column numbers used in the write loop.
                        case EventObjectReturnType.MissionType:
                            missionSheet = (Worksheet)excel.Sheets.Add(After: excel.Sheets[excel.Sheets.Count]);
                            missionSheet.Name = eventReturnType.ToString();
                            missionSheet.Cells[1, 1] = "Name_Lbl".Localize();
                            missionSheet.Cells[1, 2] = "Description_Lbl".Localize();
                            missionSheet.Cells[1, 3] = "Activity_Lbl".Localize();
                            missionSheet.Cells[1, 4] = "CreatedAt_Lbl".Localize();
                            missionSheet.Cells[1, 5] = "Checklist_Lbl".Localize();
                            missionSheet.Cells[1, 6] = "QrCodeHdr_Lbl".Localize();
                            missionSheet.Cells[1, 7] = "Nfc_Lbl".Localize();
                            missionSheet.Cells[1, 8] = "StartTime_Lbl".Localize();
                            missionSheet.Cells[1, 9] = "Location_Lbl".Localize();
                            break;

                        case EventObjectReturnType.MissionListType:
                            missionList = (Worksheet)excel.Sheets.Add(After: excel.Sheets[excel.Sheets.Count]);
                            missionList.Name = eventReturnType.ToString();
                            missionList.Cells[1, 1] = "Name_Lbl".Localize();
                            missionList.Cells[1, 2] = "CreatedAt_Lbl".Localize();
                            missionList.Cells[1, 3] = "Missions_Lbl".Localize();
                            break;

                        case EventObjectReturnType.MissionListAssignmentType:
                            missionListAssignment = (Worksheet)excel.Sheets.Add(After: excel.Sheets[excel.Sheets.Count]);
                            missionListAssignment.Name = eventReturnType.ToString();
                            missionListAssignment.Cells[1, 1] = "Name_Lbl".Localize();
                            missionListAssignment.Cells[1, 2] = "CreatedAt_Lbl".Localize();
                            missionListAssignment.Cells[1, 3] = "Users_Lbl".Localize();
                            break;

                        case EventObjectReturnType.CheckListType:
                            checkList = (Worksheet)excel.Sheets.Add(After: excel.Sheets[excel.Sheets.Count]);
                            checkList.Name = eventReturnType.ToString();
                            checkList.Cells[1, 1] = "Name_Lbl".Localize();
                            checkList.Cells[1, 2] = "CreatedAt_Lbl".Localize();
                            checkList.Cells[1, 3] = "WfmQuestionsHdr_Lbl".Localize();
                            break;

                        case EventObjectReturnType.QuestionType:
                            question = (Worksheet)excel.Sheets.Add(After: excel.Sheets[excel.Sheets.Count]);
                            question.Name = eventReturnType.ToString();
                            question.Cells[1, 1] = "Name_Lbl".Localize();
                            question.Cells[1, 2] = "CreatedAt_Lbl".Localize();
                            question.Cells[1, 3] = "WfmExpectedAnswersHdr_Lbl".Localize();
                            question.Cells[1, 4] = "OptionalAnswers_Lbl".Localize();
                            question.Cells[1, 5] = "Type_Lbl".Localize();
                            question.Cells[1, 6] = "IsRequired_Lbl".Localize();
                            break;

                        // MissionAssignmentType records are stored in the sheet variable called
                        // reportAssignment; its five header columns line up with the column
                        // numbers used in the MissionAssignmentType branch of the write loop.
                        case EventObjectReturnType.MissionAssignmentType:
                            reportAssignment = (Worksheet)excel.Sheets.Add(After: excel.Sheets[excel.Sheets.Count]);
                            reportAssignment.Name = eventReturnType.ToString();
                            reportAssignment.Cells[1, 1] = "Name_Lbl".Localize();
                            reportAssignment.Cells[1, 2] = "CreatedAt_Lbl".Localize();
                            reportAssignment.Cells[1, 3] = "Missions_Lbl".Localize();
                            reportAssignment.Cells[1, 4] = "Priority_Lbl".Localize();
                            reportAssignment.Cells[1, 5] = "Users_Lbl".Localize();
                            break;

                        case EventObjectReturnType.LocationType:
                            location = (Worksheet)excel.Sheets.Add(After: excel.Sheets[excel.Sheets.Count]);
                            location.Name = eventReturnType.ToString();
                            location.Cells[1, 1] = "Name_Lbl".Localize();
                            break;
                    }
                }

                // Report columns are placed by the integer value of each ReportColumns member, so
                // reordering that enum moves the headers and the data together.
                activeWorksheet.Cells[1, (int)ReportColumns.ReportUser] = "WfmDispatchTableUserName_Hdr".Localize();
                activeWorksheet.Cells[1, (int)ReportColumns.SubmittedUser] = "SubmittedUserName_Lbl".Localize();
                activeWorksheet.Cells[1, (int)ReportColumns.Name] = "WfmReportName_Lbl".Localize();
                activeWorksheet.Cells[1, (int)ReportColumns.Type] = "WfmReportType_Lbl".Localize();
                activeWorksheet.Cells[1, (int)ReportColumns.Time] = "Time_Lbl".Localize();
                activeWorksheet.Cells[1, (int)ReportColumns.Location] = "Location_Lbl".Localize();
                activeWorksheet.Cells[1, (int)ReportColumns.Media] = "Media_Lbl".Localize();
                activeWorksheet.Cells[1, (int)ReportColumns.QrCode] = "QrCodeHdr_Lbl".Localize();
                activeWorksheet.Cells[1, (int)ReportColumns.TextData] = "Txt_Lbl".Localize();
                // Bold and vertical centring cover A1 to L1, twelve columns, whatever number of
                // headers the sheet actually has.
                activeWorksheet.Range["A1", "L1"].Font.Bold = true;
                activeWorksheet.Range["A1", "L1"].VerticalAlignment = XlVAlign.xlVAlignCenter;

                // The All sheet uses the separate Columns enum for its positions.
                worksheet.Cells[1, (int)Columns.Type] = "Type_Lbl".Localize();
                worksheet.Cells[1, (int)Columns.CreatedAt] = "CreatedAt_Lbl".Localize();
                worksheet.Cells[1, (int)Columns.CreatedByUser] = "CreatedByUser_Lbl".Localize();
                worksheet.Cells[1, (int)Columns.WfmEventRemarks] = "WfmEventRemarksLbl".Localize();
                worksheet.Range["A1", "L1"].Font.Bold = true;
                worksheet.Range["A1", "L1"].VerticalAlignment = XlVAlign.xlVAlignCenter;

                // All row counters start at 2 because row 1 of every sheet holds the headers. row
                // serves the report sheet, indexReturn the All sheet, and each named counter its
                // own per-type sheet.
                var row = 2;
                var missionRow = 2;
                var missionListRow = 2;
                var missionListAssignmentRow = 2;
                var checkListRow = 2;
                var questionRow = 2;
                var reportAssignmentRow = 2;
                var locationRow = 2;
                var indexReturn = 2;
                foreach (var eventRecord in eventRecords)
                {
                    // Every record gets a row on the All sheet, whatever its type or payload; a
                    // null return type leaves the Type cell empty, since ?.ToString() yields null.
                    worksheet.Cells[indexReturn, (int)Columns.Type] = eventRecord.EventObjectReturnType?.ToString();
                    worksheet.Cells[indexReturn, (int)Columns.CreatedAt] = eventRecord.CreatedAt.ToString();
                    worksheet.Cells[indexReturn, (int)Columns.CreatedByUser] = eventRecord.CreatedBy;
                    // The post-increment moves indexReturn to the next row only after the last
                    // All-sheet cell of this record is written.
                    worksheet.Cells[indexReturn++, (int)Columns.WfmEventRemarks] = eventRecord.EventRemarks;

                    // Each branch ends with continue, which moves the foreach on to the next
                    // record. A type-specific row counter grows only when the payload cast
                    // succeeds, so records whose EventObject has the wrong type leave no blank
                    // rows in their sheet.
                    switch (eventRecord.EventObjectReturnType)
                    {
                        case EventObjectReturnType.ReportType:
                            // The as-cast returns null when the payload does not implement
                            // IReportType, and the is-pattern then fails, so such a record appears
                            // only on the All sheet.
                            if ((eventRecord.EventObject as IReportType) is IReportType report)
                            {
                                activeWorksheet.Cells[row, (int)ReportColumns.ReportUser] = report.CreatedUser?.Name;
                                activeWorksheet.Cells[row, (int)ReportColumns.SubmittedUser] = report.SubmittedBy;
                                activeWorksheet.Cells[row, (int)ReportColumns.Name] = report.Name;
                                activeWorksheet.Cells[row, (int)ReportColumns.Type] = report.ReportsType;
                                activeWorksheet.Cells[row, (int)ReportColumns.Time] = report.CreatedAt.ToString();
                                // Only the first location becomes a hyperlink, pointing to a map
                                // at zoom 15. Latitude and longitude are formatted with the
                                // invariant culture, so the URL always uses a decimal point.
                                if (report.Location.Count > 0)
                                {
                                    activeWorksheet.Hyperlinks.Add(activeWorksheet.Cells[row, (int)ReportColumns.Location], string.Format(CultureInfo.InvariantCulture, "https://www.google.com/maps/@{0},{1},15z", report.Location.ElementAt(0).Latitude, report.Location.ElementAt(0).Longitude));
                                }
                                // QR codes are joined by appending a newline after each one. For
                                // codes "A" and "B" the seed "" becomes "A\n" and then "A\nB\n",
                                // so the cell always ends with a newline; an empty QrDetail leaves
                                // an empty string.
                                activeWorksheet.Cells[row, (int)ReportColumns.QrCode] = report.QrDetail.Aggregate(string.Empty, (current, qrcode) => current + (qrcode.QrCode + "\n"));
                                activeWorksheet.Cells[row, (int)ReportColumns.TextData] = report.TextData;
                                ++row;
                                continue;
                            }
                            continue;

                        case EventObjectReturnType.MissionType:
                            // This check is non-null for every MissionType record, because the
                            // first loop created missionSheet from the same set of types.
                            if (!(missionSheet is null))
                            {
                                if ((eventRecord.EventObject as IMissionType) is IMissionType mission)
                                {
                                    missionSheet.Cells[missionRow, 1] = mission.Name;
                                    missionSheet.Cells[missionRow, 2] = mission.Description;
                                    // Activity and CreatedAt are turned into strings with ToString
                                    // before being written, so the cells hold text and not Excel
                                    // numbers or dates.
                                    missionSheet.Cells[missionRow, 3] = mission.Activity.ToString();
                                    missionSheet.Cells[missionRow, 4] = mission.CreatedAt.ToString();
                                    missionSheet.Cells[missionRow, 5] = mission.Checklist.Name;
                                    missionSheet.Cells[missionRow, 6] = mission.PrQrCode;
                                    missionSheet.Cells[missionRow, 7] = mission.Nfc;
                                    missionSheet.Cells[missionRow, 8] = mission.StartTime;
                                    if (mission.Location.Count > 0)
                                    {
                                        // Column 9 holds the location link, built from the first
                                        // location only with the same invariant-culture map URL
                                        // format as the report sheet.
                                        missionSheet.Hyperlinks.Add(missionSheet.Cells[missionRow, 9], string.Format(CultureInfo.InvariantCulture, "https://www.google.com/maps/@{0},{1},15z", mission.Location.ElementAt(0).Latitude, mission.Location.ElementAt(0).Longitude));
                                    }
                                    ++missionRow;
                                    continue;
                                }
                                continue;
                            }
                            continue;

                        case EventObjectReturnType.MissionListType:
                            if (!(missionList is null))
                            {
                                if ((eventRecord.EventObject as IMissionListType) is IMissionListType missionList1)
                                {
                                    missionList.Cells[missionListRow, 1] = missionList1.Name;
                                    missionList.Cells[missionListRow, 2] = missionList1.CreatedAt.ToString();
                                    // Mission names are joined with a trailing newline after each,
                                    // the same pattern as the QR codes. Two missions "M1" and "M2"
                                    // give "M1\nM2\n".
                                    missionList.Cells[missionListRow, 3] = missionList1.Missions.Aggregate(string.Empty, (current, mission) => current + (mission.Name + "\n"));
                                    ++missionListRow;
                                    continue;
                                }
                                continue;
                            }
                            continue;

                        case EventObjectReturnType.MissionListAssignmentType:
                            if (!(missionListAssignment is null))
                            {
                                if ((eventRecord.EventObject as IMissionListAssignmentType) is IMissionListAssignmentType missionListAssignment1)
                                {
                                    // The null-conditional leaves the Name cell empty when the
                                    // assignment has no MissionList, instead of throwing.
                                    missionListAssignment.Cells[missionListAssignmentRow, 1] = missionListAssignment1.MissionList?.Name;
                                    missionListAssignment.Cells[missionListAssignmentRow, 2] = missionListAssignment1.CreatedAt.ToString();
                                    missionListAssignment.Cells[missionListAssignmentRow, 3] = missionListAssignment1.Users.Aggregate(string.Empty, (current, user) => current + (user.Name + "\n"));
                                    ++missionListAssignmentRow;
                                    continue;
                                }
                                continue;
                            }
                            continue;

                        case EventObjectReturnType.CheckListType:
                            if (!(checkList is null))
                            {
                                if ((eventRecord.EventObject as ICheckListType) is ICheckListType checkList1)
                                {
                                    checkList.Cells[checkListRow, 1] = checkList1.Name;
                                    checkList.Cells[checkListRow, 2] = checkList1.CreatedAt.ToString();
                                    checkList.Cells[checkListRow, 3] = checkList1.Questions.Aggregate(string.Empty, (current, question) => current + (question.Question + "\n"));
                                    ++checkListRow;
                                    continue;
                                }
                                continue;
                            }
                            continue;

                        case EventObjectReturnType.QuestionType:
                            if (!(question is null))
                            {
                                if ((eventRecord.EventObject as IQuestionType) is IQuestionType question1)
                                {
                                    question.Cells[questionRow, 1] = question1.Question;
                                    question.Cells[questionRow, 2] = question1.CreatedAt.ToString();
                                    // Expected answers and options are each joined with a newline
                                    // after every entry; two options "Yes" and "No" become
                                    // "Yes\nNo\n".
                                    question.Cells[questionRow, 3] = question1.ExpectedAns.Aggregate(string.Empty, (current, answer) => current + (answer + "\n"));
                                    question.Cells[questionRow, 4] = question1.Options.Aggregate(string.Empty, (current, answer) => current + (answer + "\n"));
                                    question.Cells[questionRow, 5] = question1.QuestionsType.ToString();
                                    question.Cells[questionRow, 6] = question1.IsRequired.ToString();
                                    ++questionRow;
                                    continue;
                                }
                                continue;
                            }
                            continue;

                        case EventObjectReturnType.MissionAssignmentType:
                            if (!(reportAssignment is null))
                            {
                                if ((eventRecord.EventObject as IMissionAssignmentType) is IMissionAssignmentType reportAssignment1)
                                {
                                    reportAssignment.Cells[reportAssignmentRow, 1] = reportAssignment1.Mission?.Name;
                                    reportAssignment.Cells[reportAssignmentRow, 2] = reportAssignment1.CreatedAt.ToString();
                                    // Priority is nullable here; a missing priority writes null,
                                    // which leaves column 4 empty.
                                    reportAssignment.Cells[reportAssignmentRow, 4] = reportAssignment1.Priority?.ToString();
                                    reportAssignment.Cells[reportAssignmentRow, 5] = reportAssignment1.Users.Aggregate(string.Empty, (current, user) => current + (user.Name + "\n"));
                                    ++reportAssignmentRow;
                                    continue;
                                }
                                continue;
                            }
                            continue;

                        case EventObjectReturnType.LocationType:
                            if (!(location is null))
                            {
                                // Besides the type check, a location row is written only when its
                                // Id is not null; locations without an Id appear on the All sheet
                                // alone.
                                if ((eventRecord.EventObject as ILocationType) is ILocationType location1 && location1.Id is not null)
                                {
                                    location.Cells[locationRow, 1] = location1.Name;
                                    ++locationRow;
                                    continue;
                                }
                                continue;
                            }
                            continue;

                        // Record types without a case, including records whose return type is
                        // null, have already been written to the All sheet and need nothing more.
                        default:
                            continue;
                    }
                }

                // Auto-fitting runs after all data is written so that column widths reflect the
                // longest cell in columns A to L, not just the headers.
                var range = activeWorksheet.Range["A1", "L1"];
                dynamic entireColumn = range.EntireColumn;
                entireColumn.AutoFit();

                var allRange = worksheet.Range["A1", "L1"];
                dynamic allEntireColumn = allRange.EntireColumn;
                allEntireColumn.AutoFit();
                // The All sheet's header row is bolded and centred again here, repeating the
                // formatting it already received before the write loop.
                allRange.Font.Bold = true;
                allRange.VerticalAlignment = XlVAlign.xlVAlignCenter;

                // Only sheets that were created, that is whose event type occurred in the input,
                // get the same auto-fit and header formatting as the All sheet.
                if (missionSheet is not null)
                {
                    var mislRange = missionSheet.Range["A1", "L1"];
                    dynamic mislEntireColumn = mislRange.EntireColumn;
                    mislEntireColumn.AutoFit();
                    mislRange.Font.Bold = true;
                    mislRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                }

                if (missionList is not null)
                {
                    var missList = missionList.Range["A1", "L1"];
                    dynamic missListEntireColumn = missList.EntireColumn;
                    missListEntireColumn.AutoFit();
                    missList.Font.Bold = true;
                    missList.VerticalAlignment = XlVAlign.xlVAlignCenter;
                }

                if (missionListAssignment is not null)
                {
                    var missListAssignment = missionListAssignment.Range["A1", "L1"];
                    dynamic missListAssignmentEntireColumn = missListAssignment.EntireColumn;
                    missListAssignmentEntireColumn.AutoFit();
                    missListAssignment.Font.Bold = true;
                    missListAssignment.VerticalAlignment = XlVAlign.xlVAlignCenter;
                }
                if (checkList is not null)
                {
                    var chklist = checkList.Range["A1", "L1"];
                    dynamic chklistEntireColumn = chklist.EntireColumn;
                    chklistEntireColumn.AutoFit();
                    chklist.Font.Bold = true;
                    chklist.VerticalAlignment = XlVAlign.xlVAlignCenter;
                }
                if (question is not null)
                {
                    var ques = question.Range["A1", "L1"];
                    dynamic quesEntireColumn = ques.EntireColumn;
                    quesEntireColumn.AutoFit();
                    ques.Font.Bold = true;
                    ques.VerticalAlignment = XlVAlign.xlVAlignCenter;
                }
                if (reportAssignment is not null)
                {
                    var rptAssignment = reportAssignment.Range["A1", "L1"];
                    dynamic rptAssignmentEntireColumn = rptAssignment.EntireColumn;
                    rptAssignmentEntireColumn.AutoFit();
                    rptAssignment.Font.Bold = true;
                    rptAssignment.VerticalAlignment = XlVAlign.xlVAlignCenter;
                }
                if (location is not null)
                {
                    var locat = location.Range["A1", "L1"];
                    dynamic locatEntireColumn = locat.EntireColumn;
                    locatEntireColumn.AutoFit();
                    locat.Font.Bold = true;
                    locat.VerticalAlignment = XlVAlign.xlVAlignCenter;
                }

                // SaveAs writes the workbook to filePath. Every optional argument is passed as
                // Type.Missing so Excel uses its defaults, apart from the access mode.
                workbook.SaveAs(filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                // Quitting closes the Excel instance started at the top, and only after the
                // workbook has been saved and closed, so ExportHelper.Open then receives a file
                // that is already complete on disk.
                excel.Quit();
                ExportHelper.Open(filePath);
            }
            catch (Exception ex)
            {
                // Exceptions from Excel startup, any interop call, saving or opening are logged
                // under the method name and not rethrown.
                LoggerHelper.Error(ex, nameof(ExportReportsToExcel));
            }
        }
    }
}
