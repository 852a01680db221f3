/*
 * Code-behind for the dispatch window. It exports the dispatch grid to PDF, CSV or Excel, opens
 * folders, audio, video and images through the shell, and prints a QR code. It also selects the
 * first visible tab, restarts media when it becomes visible again, and draws single or multiple
 * locations on maps. Exports run on a background task while the handler awaits them, and any
 * exception in the export path is logged. The view model is disposed when the window closes, if it
 * implements IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Export;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using Telerik.Windows.Controls;
using BusinessModules.MapModule.Providers;
using Telerik.Windows.Controls.Map;
using static Infrastructure.Localization.LocalizeMarkupExtension;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmDispatchWindowView
    {
        public WfmDispatchWindowView()
        {
            InitializeComponent();

            // The DataContext is released with the window, and a DataContext that isn't disposable
            // is left as it is.
            Closed += (_, _) =>
            {
                if (DataContext is IDisposable disposableViewModel)
                    disposableViewModel.Dispose();
            };
        }

        private async void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If the grid has no rows, the user sees a message and is never asked for a save
                // path.
                if (WFMDispatchGridView.Items.Count > 0)
                {
                    // The yyyyMMddHHmmss stamp has fourteen characters, so exports started in
                    // different seconds get different default names.
                    var fileName = "WFM Report_" + DateTime.Now.ToNativeDigits("yyyyMMddHHmmss");

                    var finalPath = AccessControlHelper.GetFileNameToSave(fileName);

                    // If the save step returns no path, nothing is written.
                    if (string.IsNullOrEmpty(finalPath)) return;

                    // TryResolve lets a missing service fall through to the NotAvailable label
                    // instead of stopping the export.
                    var dInfoService = ServiceLocator.Current.TryResolve<IDispatcherInformationService>();
                    var organizationName = dInfoService?.OrganizationName;

                    if (string.IsNullOrEmpty(organizationName) || string.IsNullOrWhiteSpace(organizationName))
                        organizationName = Localize<string>("NotAvailable_Lbl");

                    // The format is chosen from the ending of the chosen path. A path with any
                    // other ending is only logged and writes no file.
                    if (finalPath.EndsWith("pdf"))
                    {
                        // Task.Run keeps the export off the UI thread. All three exporters get the
                        // same column index list.
                        await Task.Run(() => ExportHelper.RadGridViewToPdf_JustText(finalPath, WFMDispatchGridView, new List<int> { 0, 1 }));
                    }
                    else if (finalPath.EndsWith("csv"))
                    {
                        await Task.Run(() => ExportHelper.RadGridViewToCsv(finalPath, WFMDispatchGridView, new List<int> { 0, 1 }));
                    }
                    else if (finalPath.EndsWith("xlsx"))
                    {
                        const string excelSheetName = "WFM Report";

                        // Only the Excel export gets these three heading lines: the creation time
                        // with the time zone, the organization name, and a fixed title.
                        var headerRows = new List<string>
                        {
                            Localize<string>("ReportCreatedAt_Lbl") + " " + GetLongDate(DateTime.Now) + " " + ExportHelper.CurrentTimeZone,
                            Localize<string>("OrganizationName_Lbl") + ": " + organizationName + ".",
                            "Wfm Report"
                        };

                        await Task.Run(() => ExportHelper.RadGridViewToExcel(finalPath, excelSheetName, headerRows, WFMDispatchGridView, new List<int> { 0, 1 }));
                    }
                    else
                    {
                        LoggerHelper.Error("unsupported file format");
                    }
                }
                else
                {
                    UserInteractionHelper.ShowInfoMessageAsync(Localize<string>("TryExportEmptyTable_Msg"), Localize<string>("ExportTableErr_Title"), UserMessageOption.MessageBox);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.Error(exception);
            }
        }

        /// <summary>
        /// The button's Tag must be a string. Its local folder is opened through the shell with the
        /// "open" verb.
        /// </summary>
        private void ButtonOpenFolderLocation_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is not RadButton button) return;

            if (button.Tag is not string fileLink) return;

            var folder = AccessControlHelper.GetLocalFolder(fileLink);

            var info = new ProcessStartInfo
            {
                FileName = folder,
                UseShellExecute = true,
                Verb = "open"
            };
            Process.Start(info);
        }

        /// <summary>
        /// Audio is found by file name inside the WfmAudioFiles local folder. If the file no longer
        /// exists, the user sees a message instead of a playback attempt.
        /// </summary>
        private void ButtonPlay_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is not Button button) return;

            var mainFolder = AccessControlHelper.GetLocalFolder("WfmAudioFiles");

            var fileName = button.Tag.ToString();
            var filePath = Path.Combine(mainFolder, fileName);

            if (!File.Exists(filePath))
            {
                UserInteractionHelper.ShowInfoMessageAsync(Localize<string>("TryPlayDeletedAudio_Msg"), Localize<string>("PlayAudio_Title"), UserMessageOption.OkOption);
                return;
            }

            Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
        }

        /// <summary>
        /// The Tag string goes straight to Process.Start, and any failure to launch it is logged.
        /// </summary>
        private void Image_OnButtonClick(object sender, RoutedEventArgs e)
        {
            if (sender is not Button button) return;

            if (button.Tag is not string imageSource) return;

            try
            {
                Process.Start(imageSource);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex);
            }
        }

        private string GetLongDate(DateTime d)
        {
            return d.ToNativeDigits(UIElements.DateTimeStringFormat);
        }

        /// <summary>
        /// Prints a 400 by 400 black QR code that encodes the button's Tag text with UTF-8 ECI, but
        /// only after the user confirms the print dialog.
        /// </summary>
        private void ButtonDownloadQrCode_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is not RadButton button) return;

            if (button.Tag is not string qrCodeData) return;

            var qrCode = new RadBarcodeQR
            {
                Text = qrCodeData,
                Foreground = Brushes.Black,
                Width = 400,
                Height = 400,
                ECI = QRClassLibrary.Modes.ECIMode.UTF8
            };

            var imgGrid = new Grid();

            imgGrid.Children.Add(qrCode);
            // The barcode is never shown on screen, so hosting it in a Grid and running Measure,
            // Arrange and UpdateLayout gives it a real size before PrintVisual draws it.
            imgGrid.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            imgGrid.Arrange(new Rect(imgGrid.DesiredSize));
            imgGrid.UpdateLayout();

            var printer = new PrintDialog();

            if (printer.ShowDialog() == true)
            {
                printer.PrintVisual(qrCode, "Printing BarCodeQR");
            }
        }

        /// <summary>
        /// Selects the first visible tab so a hidden tab at the front is not left selected. If no
        /// tab is visible, the selection stays as it is.
        /// </summary>
        private void RadTabControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is not RadTabControl tabControl) return;

            var allTabItems = tabControl.ChildrenOfType<RadTabItem>();

            var firstTabItem = allTabItems.FirstOrDefault(x => x.Visibility == Visibility.Visible);

            if (firstTabItem == null) return;

            tabControl.SelectedItem = firstTabItem;
        }

        private void PlayVideo_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is not RadButton button) return;

            var mainFolder = AccessControlHelper.GetLocalFolder("WfmVideoFiles");

            // The video's file name comes from the button's DataContext text and is joined to the
            // WfmVideoFiles local folder.
            var fileName = button.DataContext.ToString();

            try
            {
                Process.Start(new ProcessStartInfo(Path.Combine(mainFolder, fileName)) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex);
            }
        }

        private void MediaElement_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is not MediaElement mediaElement) return;

            // Only the change to visible is handled. Becoming hidden leaves the source alone.
            if (e.NewValue is bool isVisible && isVisible)
            {
                // force des-attach/attach mediaElement on Visibility changes => restart media
                var source = mediaElement.Source;

                // Setting the source to null and then back to the same value reloads the media, so
                // it starts again each time the element reappears.
                mediaElement.Source = null;

                mediaElement.Source = source;
            }
        }

        /// <summary>
        /// On each load, the map's language is set to the default thread culture and the map gets a
        /// new provider from the factory.
        /// </summary>
        private void Map_OnLoaded_RefreshProvider(object sender, RoutedEventArgs e)
        {
            if (sender is not RadMap radMap) return;

            radMap.Language = XmlLanguage.GetLanguage(System.Globalization.CultureInfo.DefaultThreadCurrentCulture.Name);
            radMap.Provider = MapProviderFactory.Create();
        }

        /// <summary>
        /// Draws one location, but only when the layer's DataContext is a LocationViewModel and the
        /// layer sits inside a RadMap.
        /// </summary>
        private void LocationLayer_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is not InformationLayer informationLayer) return;

            if (informationLayer.DataContext is not LocationViewModel location) return;

            var radMap = informationLayer.ParentOfType<RadMap>();

            if (radMap == null) return;

            MapHelper.DrawLocation(radMap, location);
        }

        /// <summary>
        /// The layer's DataContext follows the selected mission, so each selection is drawn too.
        /// </summary>
        private void TaskLayer_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) => TaskLayer_OnLoaded(sender, null);

        /// <summary>
        /// Called on Loaded and also from TaskLayer_OnDataContextChanged with null event args,
        /// which this method never reads.
        /// </summary>
        private void TaskLayer_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is not InformationLayer informationLayer) return;

            // The previous mission's drawing goes even when this one has no locations.
            informationLayer.Items.Clear();

            // A DataContext that isn't a LocationType collection, or an empty collection, leaves
            // the layer cleared and draws nothing.
            if (informationLayer.DataContext is not ICollection<LocationType> locations || !locations.Any()) return;

            var radMap = informationLayer.ParentOfType<RadMap>();

            if (radMap == null) return;

            MapHelper.DrawLocations(radMap, locations);
        }
    }
}
