/*
 * Code-behind for the recordings window, which hosts a grid of recording view models. It restores
 * and persists the grid's single-column sort through the dispatcher information service's stored
 * details. It forwards grid and slider mouse actions to the view model's commands and methods. It
 * exports the recordings table to PDF, CSV or Excel, and saves wave files for multi-row
 * selections. It also adjusts the grid's filter editors and filter operators.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using BusinessModules.RecordingManagerModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Export;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using MvvmHelpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;
using InputMode = Telerik.Windows.Controls.InputMode;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using TextBox = System.Windows.Controls.TextBox;

namespace BusinessModules.RecordingManagerModule.Views
{
    /// <summary>
    /// Interaction logic for RecordingManagerWindow.xaml
    /// </summary>
    public partial class RecordingManagerWindow
    {
        /// <summary>
        /// Resolved once in the constructor and used both to restore the sort order there and to
        /// store it again in GridView_OnSorted.
        /// </summary>
        private readonly IDispatcherInformationService _dispInfo;
        public RecordingManagerWindow()
        {
            _dispInfo = ServiceLocator.Current.TryResolve<IDispatcherInformationService>();

            InitializeComponent();
            AccessControlHelper.SetThreadCultures();

            Loaded += OnLoaded;

            //sort stored column
            GridViewColumn firstColumn = null;
            // Finds the column whose Name equals the stored sort description, so a renamed column
            // silently drops the saved sort.
            foreach (GridViewColumn column in GridView.Columns)
            {
                if (column?.Name == _dispInfo.StoredDetails.RecordingSortOrder.Description)
                {
                    firstColumn = column;
                    break;
                }
            }

            if (firstColumn != null)
            {
                var sd = new ColumnSortDescriptor() { Column = firstColumn };
                // With no stored direction, the descriptor keeps its default direction. Otherwise
                // the value is a plain enum cast, so it maps by the underlying numbers of the two
                // enum types.
                if (_dispInfo.StoredDetails.RecordingSortOrder.Direction != SortingState.None)
                {
                    sd.SortDirection = (System.ComponentModel.ListSortDirection)_dispInfo.StoredDetails.RecordingSortOrder.Direction;
                }
                GridView.SortDescriptors.Add(sd);
            }
        }

        private void OnLoaded(object sender, System.Windows.RoutedEventArgs routedEventArgs)
        {
            // The control is hosted in a WPF window, and the taskbar and title settings must be
            // applied to that host window.
            var parent = this.ParentOfType<System.Windows.Window>();
            if (parent != null)
            {
                parent.ShowInTaskbar = true;
                parent.Title = this.Header.ToString();
            }
        }
        /// <summary>
        /// Gets the associated ViewModel.
        /// </summary>
        public RecordingManagerViewModel ViewModel => DataContext as RecordingManagerViewModel;

        private void GridView_OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Ignores clicks whose source is not a FrameworkElement, so there is no element from
            // which to walk up to a row.
            if (!(e.OriginalSource is System.Windows.FrameworkElement element))
                return;

            var rowItem = element.ParentOfType<GridViewRow>();

            // A double-click outside a row, such as on a header, finds no GridViewRow and does
            // nothing.
            if (rowItem?.DataContext is RecordingViewModel mouseDoubleClickTargetViewModel)
            {
                // Plays only the row that is already the selected item, because Play works on the
                // view model's selection and not on the clicked row.
                if (mouseDoubleClickTargetViewModel != ViewModel?.SelectedItem)
                    return;

                ViewModel?.Play();
            }
        }

        private void GridView_OnRowLoaded(object sender, RowLoadedEventArgs e)
        {
            var row = e.Row;
            if (row != null)
            {
                // The same row object can raise RowLoaded more than once; removing the handler
                // first keeps exactly one subscription.
                row.MouseEnter -= RowOnMouseEnter;
                row.MouseEnter += RowOnMouseEnter;
            }
        }

        private void RowOnMouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is System.Windows.FrameworkElement row)
            {
                if (row.DataContext is RecordingViewModel viewModel)
                {
                    // Validates a row's source file the first time the pointer enters it, then
                    // unsubscribes. If the command cannot execute yet, the handler stays attached
                    // and tries again on the next entry.
                    if (viewModel.ValidateSourceFileCommand.CanExecute())
                    {
                        viewModel.ValidateSourceFileCommand.Execute();
                        row.MouseEnter -= RowOnMouseEnter;
                    }
                }
            }
        }

        private void GridView_OnSorted(object sender, GridViewSortedEventArgs e)
        {
            // Only a single-column sort is persisted; a multi-column sort leaves the stored order
            // unchanged. A cleared sort is stored with the column's None state, which the
            // constructor then applies without setting a direction.
            if(this.GridView.SortDescriptors.Count == 1)
            {
                _dispInfo.StoredDetails.RecordingSortOrder = new Infrastructure.Common.Interfaces.Authentication.RecordingOrder()
                {
                    Description = e.Column.Name,
                    Direction = e.Column.SortingState
                };
            }
        }

        private void ToggleIsMuted_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Flips IsEnabled on the first child of the clicked Grid, which assumes that child is
            // the mute image.
            if ((sender as Grid)?.Children[0] is System.Windows.FrameworkElement image)
            {
                image.IsEnabled = !image.IsEnabled;
            }
        }

        private void VolumeSlide_MouseEnter(object sender, MouseEventArgs e)
        {
            // Opens the value tooltip and anchors it to the slider being hovered.
            if (sender is System.Windows.FrameworkElement slider && slider.ToolTip is System.Windows.Controls.ToolTip tooltip)
            {
                tooltip.IsOpen = true;
                tooltip.PlacementTarget = (RadSlider)sender;
            }
        }

        private void VolumeSlide_MouseLeave(object sender, MouseEventArgs e)
        {
            if (sender is System.Windows.FrameworkElement slider && slider.ToolTip is System.Windows.Controls.ToolTip tooltip)
            {
                tooltip.IsOpen = false;
            }
        }

        private void VolumeSlide_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is System.Windows.FrameworkElement slider && slider.ToolTip is System.Windows.Controls.ToolTip tooltip)
            {
                if (!tooltip.IsOpen)
                {
                    tooltip.IsOpen = true;
                }
                // Measures the pointer against the slider's Track part; for example, a pointer 40
                // px into the track sets VerticalOffset to -40, so the tooltip follows the
                // pointer.
                var currentPoint = e.GetPosition(((RadSlider)sender).ChildrenOfType<ContentControl>().FirstOrDefault(x => x.Name == "Track"));
                tooltip.VerticalOffset = -currentPoint.X;
            }
        }

        private async void RecordingsHistoryTableExportButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string finalPath;
            // Report dates come from the view model's full Recordings list, while the PDF rows
            // come from the grid's Items view.
            var exportFileRecords = ViewModel.Recordings;

            // An empty table shows a message and returns before the busy indicator is set, so the
            // finally block never runs for this case.
            if (!exportFileRecords.Any())
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("TryExportEmptyTable_Msg"),
                    LocalizeMarkupExtension.Localize<string>("ExportTableErr_Title"), UserMessageOption.Ok);
                return;
            }

            // Set before the try block so the finally block clears it on every later exit,
            // including a cancelled save dialog.
            BusyIndicatorExport.IsBusy = true;
            try
            {
                // The name is the localized report label, an underscore and a 14-digit timestamp
                // written in native digits.
                var fileName = $"{LocalizeMarkupExtension.Localize<string>("RecordingHistoryDefaultFileNameReport_Lbl")}" + "_" + DateTime.Now.ToNativeDigits("yyyyMMddHHmmss");
                finalPath = AccessControlHelper.GetFileNameToSave(fileName);
                // A null or empty path means the user cancelled the save dialog.
                if (string.IsNullOrEmpty(finalPath))
                {
                    return;
                }

                var organizationName = ServiceLocator.Current.TryResolve<IDispatcherInformationService>()?.OrganizationName;
                if (string.IsNullOrEmpty(organizationName) || string.IsNullOrWhiteSpace(organizationName))
                {
                    organizationName = LocalizeMarkupExtension.Localize<string>("NotAvailable_Lbl");
                }

                var dates = exportFileRecords.Select(record => record.ShortTime);
                // Min and max of ShortTime give the report's date range; Recordings is known to be
                // non-empty here, so Min and Max have values.
                string start = GetLongDate(dates.Min());
                string end = GetLongDate(dates.Max());
                // The format is picked by the path's suffix; any other suffix only logs an error.
                if (finalPath.EndsWith("pdf"))
                {
                    var isSupported = ExportHelper.IsPDFSupported(ReportType.Recording);
                    // When PDF is not supported for this report type, nothing is written and no
                    // message is shown.
                    if (isSupported)
                    {
                        // The grid may only be read on the UI thread, so its rows are read here.
                        var recordingRecords = GridView.Items.Cast<RecordingViewModel>().Select(ToExport).ToList();
                        await Task.Run(() =>
                        {
                            ExportHelper.ReportToPdf(ReportType.Recording, start, end, finalPath, organizationName,
                                new NamedData(recordingRecords, ReportType.Recording.ToString()));
                        });
                    }
                }
                else if (finalPath.EndsWith("csv"))
                {
                    // Writing runs on a worker task so the busy indicator can update while the
                    // file is produced.
                    await Task.Run(() => { ExportHelper.RadGridViewToCsv(finalPath, GridView); });
                }
                else if (finalPath.EndsWith("xlsx"))
                {
                    //let the final excel file name be the same as the report name
                    var excelSheetName = LocalizeMarkupExtension.Localize<string>("RecordingHistorySheetNameReport_Lbl");
                    // Builds four header lines: the date range, the creation time with time zone,
                    // the organization name and the report title.
                    var headerRows = new List<string>
                    {
                        $"{LocalizeMarkupExtension.Localize<string>("From_Lbl")} " +
                        $"{start} {LocalizeMarkupExtension.Localize<string>("To_Lbl")} " +
                        $"{end}."
                    };
                    headerRows.Add($"{LocalizeMarkupExtension.Localize<string>("ReportCreatedAt_Lbl")} " +
                                   $"{GetLongDate(DateTime.Now)} " +
                                   $"{ExportHelper.CurrentTimeZone}");
                    headerRows.Add($"{LocalizeMarkupExtension.Localize<string>("OrganizationName_Lbl")}: " +
                                   $"{organizationName}.");
                    headerRows.Add($"{LocalizeMarkupExtension.Localize<string>("RecordingHistoryDefaultFileNameReport_Lbl")}");
                    await Task.Run(() =>
                    {
                        ExportHelper.RadGridViewToExcel(finalPath, excelSheetName, headerRows, GridView,
                            new List<int> { 0 });
                    });
                }
                else
                {
                    LoggerHelper.Error("unsupported file format");
                }
            }
            catch (Exception exc)
            {
                // Export failures are logged only and not shown to the user.
                LoggerHelper.Error(exc);
            }
            finally
            {
                BusyIndicatorExport.IsBusy = false;
            }
        }

        private RecordingsReportRecord ToExport(RecordingViewModel rec) => new RecordingsReportRecord(rec);

        private string GetLongDate(DateTime d)
        {
            // Uses the shared long date format and converts the result to native digits.
            return d.ToNativeDigits(UIElements.DateTimeStringFormat);
        }

        /// <summary>
        /// Configures the comment column's text-input control.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Data for some Grid View events.</param>
        private void GridView_PreparingCellForEdit(object sender, GridViewPreparingCellForEditEventArgs e)
        {
            //Defensive coding for typecasts.
            if (e.Column.Header.Equals(LocalizedResource.Comment_Lbl))
            {

                // The column is matched by its localized header text; the text box limits comment
                // length and wraps long text.
                if (e.EditingElement is TextBox tb)
                {
                    tb.MaxLength = DefaultValues.CommentLimitLength;
                    tb.TextWrapping = System.Windows.TextWrapping.Wrap;
                }
            }
        }

        private void SaveSampleButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var selectedItems = GridView.SelectedItems;
            // Multi-row selections are handled here. A single selection falls through to the
            // button's normal handling.
            if (selectedItems.Count > 1)
            {
                var dialog = new FolderBrowserDialog();
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Paths longer than 127 characters are rejected with a message, so a
                    // 128-character folder path saves nothing.
                    if (dialog.SelectedPath.Length > 127)
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("LongPathErr_Msg"),
                            LocalizeMarkupExtension.Localize<string>("WrongPathErr_Title"), UserMessageOption.Ok);
                    }
                    else
                    {
                        string selectedPath = Path.GetFullPath(dialog.SelectedPath);
                        foreach (var item in selectedItems)
                        {
                            var record = (RecordingViewModel)item;
                            // Skips records whose duration was not found or whose file is not
                            // known to exist; FileExist must be exactly true.
                            if (record.IsSourceFileDurationFound && record.FileExist == true)
                            {
                                record.SaveWaveFileToFolder(selectedPath);
                            }
                        }
                    }
                }
                // Marks the event handled even when the dialog is cancelled, so the button's own
                // action does not also run for a multi-row selection.
                e.Handled = true;
            }
        }

        private void TrackSlider_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The down and up commands bracket a drag on the track slider, telling the view model
            // when the user starts and stops seeking.
            ViewModel?.TrackControlMouseDownCommand.Execute(null);
        }

        private void TrackSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel?.TrackControlMouseUpCommand.Execute(null);
        }

        private void RadWindow_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // The height is capped at 550 unless the window is maximized, where the cap is lifted
            // to fill the screen.
            this.MaxHeight = this.WindowState.Equals(System.Windows.WindowState.Maximized) ? double.PositiveInfinity : 550;
        }

        private void ClearAllFiltersButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Suspending notifications lets the grid refilter once after all columns are cleared,
            // instead of once per column.
            GridView.FilterDescriptors.SuspendNotifications();
            foreach (var column in GridView.Columns)
            {
                column.ClearFilters();
            }
            GridView.FilterDescriptors.ResumeNotifications();
        }

        private void GridView_OnFieldFilterEditorCreated(object sender, EditorCreatedEventArgs e)
        {
            if (e?.Editor is RadDateTimePicker picker)
            {
                // A clone of the default culture gets a fresh DateTimeFormatInfo with the app's
                // short date pattern and a 24-hour time pattern, so the picker's date and time
                // input match the grid's format.
                var culture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.DefaultThreadCurrentCulture.Clone();
                culture.DateTimeFormat = new System.Globalization.DateTimeFormatInfo
                {
                    ShortDatePattern = UIElements.ShortDateStringFormat,
                    ShortTimePattern = "HH:mm:ss"
                };
                picker.Culture = culture;
                picker.InputMode = InputMode.DateTimePicker;
            }
        }

        private void GridView_OnFilterOperatorsLoading(object sender, FilterOperatorsLoadingEventArgs e)
        {
            // Removes the equality operators and defaults the two conditions to greater-than and
            // less-than, so a column filter starts out as a range.
            e.AvailableOperators.Remove(Telerik.Windows.Data.FilterOperator.IsEqualTo);
            e.AvailableOperators.Remove(Telerik.Windows.Data.FilterOperator.IsNotEqualTo);
            e.DefaultOperator1 = Telerik.Windows.Data.FilterOperator.IsGreaterThan;
            e.DefaultOperator2 = Telerik.Windows.Data.FilterOperator.IsLessThan;
        }
    }
}
