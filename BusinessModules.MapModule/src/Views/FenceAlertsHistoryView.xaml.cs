/*
 * Code-behind for the fence alert history window, whose main job is exporting the alert grid to a
 * PDF, CSV or Excel file the user picks. The click handler reads the view model's time range,
 * builds a timestamped default file name, and resolves the organization name from a service. It
 * then runs the export matching the chosen file's suffix on a worker task while a busy indicator
 * shows. Two grid event handlers tune the column filters: date filters get a fixed date and time
 * format, and equality operators are dropped in favour of range operators.
 */
using BusinessModules.MapModule.ViewModels;
using Infrastructure.Common.Export;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using Infrastructure.Common.Constants;
using CommonServiceLocator;
using Infrastructure.Common.Extensions;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace BusinessModules.MapModule.Views
{
    /// <summary>
    /// Interaction logic for FenceAlertsHistoryView.xaml
    /// </summary>
    public partial class FenceAlertsHistoryView : RadWindow
    {      
        public FenceAlertsHistoryView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing unless the DataContext is a FenceAlertsHistoryViewModel, which supplies the
        /// StartTime and EndTime printed in the report headers.
        /// </summary>
        private async void FenceAlertHistoryTableExportButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is FenceAlertsHistoryViewModel vm)
            {
                // The count is taken from the grid's Items, so it follows what the grid currently
                // shows. An empty grid gets an info message instead of an export.
                if (this.AlertHistoryTableListGrid.Items.Count > 0)
                {
                    // The indicator is cleared in the finally block, so it is also reset when the
                    // user cancels the save dialog or the export throws.
                    this.BusyIndicatorExport.IsBusy = true;
                    try
                    {
                        // The default name is the localized header label, an underscore and the
                        // current time formatted as yyyyMMddHHmmss, so repeated exports get
                        // distinct names.
                        string fileName = string.Concat(LocalizeMarkupExtension.Localize<string>("FenceAlertsExportedFileMiddleHeader_Lbl"), "_",
                      DateTime.Now.ToNativeDigits("yyyyMMddHHmmss"));
                        var finalPath = AccessControlHelper.GetFileNameToSave(fileName);

                        // A null or empty path means no file was chosen, and the handler ends
                        // without exporting.
                        if (!string.IsNullOrEmpty(finalPath))
                        {
                            string organizationName = ServiceLocator.Current.TryResolve<IDispatcherInformationService>()?.OrganizationName;
                            // Null, empty or whitespace-only names are replaced by the localized
                            // "not available" label.
                            if (string.IsNullOrEmpty(organizationName) || string.IsNullOrWhiteSpace(organizationName))
                                organizationName = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");

                            string start = GetLongDate(vm.StartTime);
                            string end = GetLongDate(vm.EndTime);
                            //pdf
                            if (finalPath.EndsWith("pdf"))
                            {
                                // If the PDF report type is unsupported, nothing is written and
                                // the user gets no message.
                                if (ExportHelper.IsPDFSupported(ReportType.FenceAlerts))
                                {
                                    // The grid's Items may only be read on the UI thread, so the
                                    // rows are turned into report records here, before the worker.
                                    var data = this.AlertHistoryTableListGrid.Items.Cast<FenceAlertData>().Select(ToExport).ToList();
                                    await System.Threading.Tasks.Task.Run(() =>
                                    {
                                        ExportHelper.ReportToPdf(ReportType.FenceAlerts, start, end, finalPath, organizationName, new NamedData(data, ReportType.FenceAlerts.ToString()));
                                    });
                                }
                            }
                            // export to csv file
                            else if (finalPath.EndsWith("csv"))
                            {
                                // The suffix test is case-sensitive and has no dot, so a path
                                // ending in "PDF" or "Csv" falls through to the unsupported-format
                                // log.
                                await System.Threading.Tasks.Task.Run(() =>
                                {
                                    ExportHelper.RadGridViewToCsv(finalPath, this.AlertHistoryTableListGrid);
                                });
                            }
                            // export to excel file
                            else if (finalPath.EndsWith("xlsx"))
                            {
                                var excelSheetName = LocalizeMarkupExtension.Localize<string>("FenceAlertHistoryDefaultFileNameReport_Lbl");

                                // These four lines head the worksheet: the time range, the
                                // creation time with the time zone, the organization, and the
                                // report title.
                                var headerRows = new System.Collections.Generic.List<string>();
                                headerRows.Add($"{LocalizeMarkupExtension.Localize<string>("From_Lbl")} {start} {LocalizeMarkupExtension.Localize<string>("To_Lbl")} {end}.");
                                headerRows.Add($"{LocalizeMarkupExtension.Localize<string>("ReportCreatedAt_Lbl")} {GetLongDate(System.DateTime.Now)} {ExportHelper.CurrentTimeZone}");
                                headerRows.Add($"{LocalizeMarkupExtension.Localize<string>("OrganizationName_Lbl")}: {organizationName}.");
                                headerRows.Add($"{LocalizeMarkupExtension.Localize<string>("FenceAlertsExportedFileMiddleHeader_Lbl")}");
                                await System.Threading.Tasks.Task.Run(() =>
                                {
                                    ExportHelper.RadGridViewToExcel(finalPath, excelSheetName, headerRows, this.AlertHistoryTableListGrid);
                                });
                            }
                            else
                            {
                                LoggerHelper.Error("unsupported file format", nameof(FenceAlertHistoryTableExportButton_Click));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Export failures are only logged, and the user is not shown an error.
                        LoggerHelper.Error(ex, nameof(FenceAlertHistoryTableExportButton_Click));
                    }
                    finally
                    {
                        this.BusyIndicatorExport.IsBusy = false;
                    }
                }
                else
                {
                    // The message task is not awaited, so the handler returns while the message is
                    // still showing.
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("TryExportEmptyTable_Msg"),
                        LocalizeMarkupExtension.Localize<string>("ExportTableErr_Title"), Infrastructure.Common.Enums.UserMessageOption.Information);
                }
            }
        }

        /// <summary>
        /// Wraps each grid row in the record type that the PDF report expects.
        /// </summary>
        private FenceAlertReportRecord ToExport(FenceAlertData rec)
        {
            return new FenceAlertReportRecord(rec);
        }

        /// <summary>
        /// Uses one shared UI date format for every timestamp in the file headers and range text.
        /// </summary>
        private string GetLongDate(DateTime d)
        {
            return d.ToNativeDigits(UIElements.DateTimeStringFormat);
        }

        private void AlertsHistoryTableListGrid_OnFieldFilterEditorCreated(object sender, EditorCreatedEventArgs e)
        {
            if (e?.Editor is RadDateTimePicker datePicker)
            {
                // The culture is cloned so that the process-wide default culture is not changed.
                // Its whole DateTimeFormat is then replaced, so only the two patterns set below
                // are custom.
                CultureInfo cult = (CultureInfo)CultureInfo.DefaultThreadCurrentCulture.Clone();
                cult.DateTimeFormat = new System.Globalization.DateTimeFormatInfo()
                {
                    ShortDatePattern = "MM/dd/yyyy",
                    ShortTimePattern = "HH:mm:ss"
                };
                datePicker.Culture = cult;
                datePicker.InputMode = InputMode.DateTimePicker;
            }
        }

        /// <summary>
        /// Removing the equality operators and defaulting to greater-than and less-than makes the
        /// two filter rows act as a lower and upper bound.
        /// </summary>
        private void AlertsHistoryTableListGrid_OnFilterOperatorsLoading(object sender, FilterOperatorsLoadingEventArgs e)
        {
            e.AvailableOperators.Remove(Telerik.Windows.Data.FilterOperator.IsEqualTo);
            e.AvailableOperators.Remove(Telerik.Windows.Data.FilterOperator.IsNotEqualTo);
            e.DefaultOperator1 = Telerik.Windows.Data.FilterOperator.IsGreaterThan;
            e.DefaultOperator2 = Telerik.Windows.Data.FilterOperator.IsLessThan;
        }
    }
}
