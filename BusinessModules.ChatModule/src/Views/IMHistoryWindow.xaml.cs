/*
 * Window code-behind for the instant-message history grid: it adjusts the grid's filter editors
 * and exports the grid's rows to PDF, CSV or Excel. The export handler shows a busy indicator,
 * asks for a target path, resolves the organization name and formats the chosen time frame. It
 * then picks an exporter by the path's extension and runs it in a Task.Run. Any error is logged,
 * and the busy indicator is cleared in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Export;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace BusinessModules.ChatModule.Views
{
    /// <summary>
    /// Interaction logic for IMHistoryWindow.xaml
    /// </summary>
    public partial class IMHistoryWindow : RadWindow
    {
        public IMHistoryWindow()
        {
            InitializeComponent();
        }

        private void IMListGrid_OnFieldFilterEditorCreated(object sender, EditorCreatedEventArgs e)
        {
            // Date columns get a date-only picker, so a filter is chosen by day rather than by
            // time.
            if (e?.Editor is RadDateTimePicker radDatePicker)
                radDatePicker.InputMode = InputMode.DatePicker;
        }

        private void IMListGrid_OnFilterOperatorsLoading(object sender, FilterOperatorsLoadingEventArgs e)
        {
            // Removing the equality operators and defaulting to greater-than and less-than makes
            // each column filter start as a range between two values.
            e.AvailableOperators.Remove(Telerik.Windows.Data.FilterOperator.IsEqualTo);
            e.AvailableOperators.Remove(Telerik.Windows.Data.FilterOperator.IsNotEqualTo);
            e.DefaultOperator1 = Telerik.Windows.Data.FilterOperator.IsGreaterThan;
            e.DefaultOperator2 = Telerik.Windows.Data.FilterOperator.IsLessThan;
        }

        /// <summary>
        /// Wraps an archive record in the row type the PDF exporter takes; used as a Select
        /// projection.
        /// </summary>
        private IMReportRecord ToExport(IIMArchiveRecord rec)
        {
            return new IMReportRecord(rec);
        }

        private async void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                BusyIndicator.IsBusy = true;
                // An empty grid shows an info message instead of asking for a file.
                if (IMListGrid.Items.Count > 0)
                {
                    var fileDateTime = "_" + DateTime.Now.ToNativeDigits("yyyyMMddHHmmss");
                    var filename = $"{LocalizeMarkupExtension.Localize<string>("IMReport_Lbl")}{fileDateTime}";
                    string finalPath = AccessControlHelper.GetFileNameToSave(filename);
                    // A null or empty path ends the export without writing anything.
                    if (!string.IsNullOrEmpty(finalPath))
                    {

                        var organizationName = ServiceLocator.Current.TryResolve<IDispatcherInformationService>()?
                            .OrganizationName;
                        // A null, empty or blank name is replaced by a localized not-available
                        // label.
                        if (string.IsNullOrEmpty(organizationName) || string.IsNullOrWhiteSpace(organizationName))
                        {
                            organizationName = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
                        }

                        // Both pickers must have a value; on an empty selection, .Value throws and
                        // the export ends in the catch block.
                        string timeFrameStart = GetLongDate(TimePickerStart.SelectedValue.Value);
                        string timeFrameEnd = GetLongDate(TimePickerEnd.SelectedValue.Value);

                        // The extension is matched by a case-sensitive EndsWith on the path,
                        // without a dot.
                        if (finalPath.EndsWith("pdf"))
                        {
                            // If PDF is not supported for message reports, nothing is written and
                            // no message is shown.
                            if (ExportHelper.IsPDFSupported(ReportType.Messages))
                            {
                                // Rows must be IIMArchiveRecord, or Cast throws; it is logged.
                                // The grid may only be read on the UI thread, so they are read here.
                                var items = IMListGrid.Items.Cast<IIMArchiveRecord>().Select(ToExport).ToList();
                                await Task.Run(() =>
                                {
                                    ExportHelper.ReportToPdf(ReportType.Messages, timeFrameStart, timeFrameEnd,
                                        finalPath, organizationName, new NamedData(items, ReportType.Messages.ToString()));
                                });
                            }
                        }
                        else if (finalPath.EndsWith("csv"))
                        {
                            await Task.Run(() =>
                            {
                                ExportHelper.RadGridViewToCsv(finalPath, IMListGrid);
                            });
                        }
                        else if (finalPath.EndsWith("xlsx") && IMListGrid.Items[0] is IIMArchiveRecord)
                        {
                            var excelSheetName = LocalizeMarkupExtension.Localize<string>("IMReport_Lbl");
                            // Four header lines precede the grid data: the time frame, the
                            // creation time with the current time zone, the organization, and the
                            // report title.
                            var headerRows = new List<string>
                            {
                                $"{LocalizeMarkupExtension.Localize<string>("From_Lbl")} {timeFrameStart} {LocalizeMarkupExtension.Localize<string>("To_Lbl")} {timeFrameEnd}.",
                                $"{LocalizeMarkupExtension.Localize<string>("ReportCreatedAt_Lbl")} {GetLongDate(DateTime.Now)} {ExportHelper.CurrentTimeZone}",
                                $"{LocalizeMarkupExtension.Localize<string>("OrganizationName_Lbl")}: {organizationName}.",
                                $"{LocalizeMarkupExtension.Localize<string>("IMReport_Lbl")}"
                            };
                            await Task.Run(() =>
                            {
                                ExportHelper.RadGridViewToExcel(finalPath, excelSheetName, headerRows, IMListGrid);
                            });
                        }
                        else
                        {
                            // Reached for any other extension, and also for xlsx when the first
                            // row is not an IIMArchiveRecord.
                            LoggerHelper.Error("unsupported file format", nameof(ButtonBase_OnClick));
                        }
                    }
                }
                else
                {
                    UserInteractionHelper.ShowInfoMessageAsync(
                        LocalizeMarkupExtension.Localize<string>("TryExportEmptyTable_Msg"),
                        LocalizeMarkupExtension.Localize<string>("ExportTableErr_Title"));
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(ButtonBase_OnClick));
            }
            finally
            {
                BusyIndicator.IsBusy = false;
            }
        }

        /// <summary>
        /// Applies the shared UI date-time format with native digits to the time frame and the
        /// creation stamp.
        /// </summary>
        private string GetLongDate(DateTime d)
        {
            return d.ToNativeDigits(UIElements.DateTimeStringFormat);
        }
    }
}
