/*
 * A dialog that picks a setup file for a client upgrade, either from a short list of latest
 * downloads or from a path the user browses to or pastes. After the window closes, the caller
 * reads the chosen path, version and client type from its public properties. Browsing or pasting
 * validates the path, sets IsValidPath, and for .exe or .apk files reads version details into the
 * Major/Minor/Build/Revision or VersionCode controls. The client-type combo box decides which
 * version editor is shown and filters the latest list through SetLatestFilter. OK copies the
 * choice into the properties, rewrites Dropbox and Google Drive links through MakeDownloadable,
 * and closes; the Closed handler clears IsValidPath unless OK was pressed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ICSharpCode.SharpZipLib.Zip;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace Infrastructure.Common.UIControls.Windows
{
    public partial class VersionWindow
    {
        /// <summary>
        /// Set by browsing, pasting or choosing a latest entry, so it may hold a local file path or
        /// a pasted URL.
        /// </summary>
        public string Path { get; private set; }
        public bool IsValidPath { get; private set; }

        /// <summary>
        /// Set as soon as OK is clicked, even if validation then fails; it is read only when the
        /// window closes.
        /// </summary>
        private bool _okPressed;

        public ClientType SelectedClientTypeToBeUpgraded { get; private set; }

        public VersionWindow(ClientType selectedClientType, bool allowChange)
        {
	        InitializeComponent();
            // The setup list is filled before the client-type combo has items, so the filter first
            // passes every entry. Setting SelectedItem below raises SelectionChanged, which
            // applies the filter again.
            GetSetupFiles();
            if (allowChange)
            {
                // Distinct drops repeated values where enum names share a number; IOS, Dummy and
                // Unknown are never offered.
                ClientTypesComboBox.ItemsSource = Enum.GetValues(typeof(ClientType)).Cast<ClientType>().Distinct().Except(new []{ClientType.IOS, ClientType.Dummy, ClientType.Unknown});
                ClientTypesComboBox.SelectedItem = selectedClientType;
            }
            else
            {
                // With a single-item source, no SelectedItem is set, which is why OK falls back to
                // the only item.
                ClientTypesComboBox.ItemsSource = new List<ClientType> {selectedClientType};
            }

            // Routes Ctrl+V in the path box to the paste handler, so keyboard pastes go through
            // the same validation as the button.
            var pasteCommand = new RoutedCommand();
            pasteCommand.InputGestures.Add(new KeyGesture(Key.V, ModifierKeys.Control));
            PathTb.CommandBindings.Add(new CommandBinding(pasteCommand, PasteButton_OnClick));
        }
        /// <summary>
        /// Empty controls count as 0, and values are truncated to int; for example 1, 2 with Build
        /// and Revision empty gives 1.2.0.0.
        /// </summary>
        public Version Version => new Version((int)(Major?.Value ?? 0), (int)(Minor?.Value ?? 0), (int)(Build?.Value ?? 0), (int)(Revision?.Value ?? 0));
        /// <summary>
        /// Yields -1 when the control is empty or negative; for example a code of 42 returns 42.
        /// </summary>
        public double VersionCodeToUpgrade => VersionCode?.Value != null && VersionCode.Value >= 0 ? (double) VersionCode.Value : -1;

        /// <summary>
        /// Only Android shows the version-code editor; any other type, or a non-ClientType
        /// selection, shows the four-part version editor.
        /// </summary>
        private void ClientTypesComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedClientType = ClientTypesComboBox.SelectedItem;
            if (selectedClientType is ClientType && (ClientType) selectedClientType == ClientType.Android)
            {
                VersionNumberWith4numbersPartName.Visibility = Visibility.Collapsed;
                VersionCodePartName.Visibility = Visibility.Visible;
            }
            else
            {
                VersionCodePartName.Visibility = Visibility.Collapsed;
                VersionNumberWith4numbersPartName.Visibility = Visibility.Visible;
            }
            SetLatestFilter();
        }

        private void GetSetupFiles()
        {
            // Two entries from the download table, one under the registered key and one under
            // "MDC2000". Each tuple's second item is passed first to SetupFile.
            var list = new List<(string,string, ClientType)>()
            {
                PinCodes.DownloadApp[PinCodes.GetRegistered()],
                PinCodes.DownloadApp["MDC2000"]
            }.Select(item => new SetupFile(item.Item2, item.Item1, item.Item3));
            LatestComboBox.ItemsSource = list.ToList();
            SetLatestFilter();
        }

        private void SetLatestFilter()
        {
            // The predicate reads the combo's current selection each time it runs, and assigning
            // it re-applies filtering to the shared default view of the list.
            CollectionViewSource.GetDefaultView(LatestComboBox.ItemsSource).Filter = (object o) =>
            {
                // Items that are not SetupFile entries, and the state with no client type
                // selected, are never hidden.
                if (!(o is SetupFile setupFile)) return true;
                if (!(ClientTypesComboBox.SelectedItem is ClientType selectedType)) return true;
                ClientType selectedClientType;
                ClientType setupClientType;

                // The listed types collapse to Client on both sides because they share one setup.
                // For example, selecting Android shows a setup whose product is Kiosk, since both
                // map to Client.
                switch (selectedType) //have same setup
                {
                    case ClientType.Android:
                    case ClientType.IOS:
                    case ClientType.Screenless:
                    case ClientType.Mobile:
                    case ClientType.LightDispatcher:
                    case ClientType.WindowsSDK:
                    case ClientType.LinuxSDK:
                    case ClientType.MDC1000:
                    case ClientType.PCClient:
                    case ClientType.MonitorTool:
                    case ClientType.Google:
                    case ClientType.Kiosk:
                        selectedClientType = ClientType.Client;
                        break;
                    default:
                        selectedClientType = selectedType;
                        break;
                }
                switch (setupFile.Product)
                {
                    case ClientType.Android:
                    case ClientType.IOS:
                    case ClientType.Screenless:
                    case ClientType.Mobile:
                    case ClientType.LightDispatcher:
                    case ClientType.WindowsSDK:
                    case ClientType.LinuxSDK:
                    case ClientType.MDC1000:
                    case ClientType.PCClient:
                    case ClientType.MonitorTool:
                    case ClientType.Google:
                    case ClientType.Kiosk:
                        setupClientType = ClientType.Client;
                        break;
                    default:
                        setupClientType = setupFile.Product;
                        break;
                }

                // Selecting All or Unknown shows every entry regardless of product.
                return  setupClientType.Equals(selectedClientType) ||
                        selectedClientType.Equals(ClientType.All) ||
                        selectedClientType.Equals(ClientType.Unknown);

            };
        }

        private void Browse_OnClick(object sender, RoutedEventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                Filter = "Setup Files|*.exe;*.apk|MDC2000 Setup Files|*.exe;*.msi|Android Setup Files|*.apk|All Files|*.*",
                FilterIndex = 1
            };
            if (ofd.ShowDialog() == true)
            {
                // The file must exist, have a valid name, be at most 256 characters, contain only
                // ASCII and parse as a URI. If any check fails, Path and IsValidPath keep their
                // previous values.
                if (ofd.CheckFileExists
                    && ofd.ValidateNames
                    && ofd.FileName.Length <= 256
                    && ofd.FileName.All(c => c < 128)
                    && Uri.TryCreate(ofd.FileName, UriKind.RelativeOrAbsolute, out var _)
                    )
                {
                    Path = ofd.FileName;
                    PathTb.Text = Path;
                    PathTb.ToolTip = new TextBlock { Text = Path };
                    IsValidPath = true;
                    // Other extensions, such as .msi, keep the current version fields. For .apk,
                    // SetInfoFromApk selects Android, whose selection handler switches to the
                    // version-code editor.
                    switch (System.IO.Path.GetExtension(Path).ToLower())
                    {
                            case ".exe":
                                VersionNumberWith4numbersPartName.Visibility = Visibility.Visible;
                                VersionCodePartName.Visibility = Visibility.Collapsed;
                                SetInfoFromExe();
                                break;
                            case ".apk":
                                SetInfoFromApk();
                                break;
                    }
                }
            }
        }


        /// <summary>
        /// makes it downloadable (roughly) for known repositories
        /// </summary>
        /// <param name="fileName">the path/link of some setup file</param>
        private string MakeDownloadable(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return fileName;

            // For example "...?dl=0" becomes "...?dl=1", and a Drive link without export=download
            // gets "&export=download" appended.
            if (fileName.Contains("dropbox.com") && fileName.Contains("dl=0"))
                return fileName.Replace("dl=0", "dl=1");

            if (fileName.Contains("google.com") && fileName.Contains("drive") && !fileName.Contains("export=download"))
                return fileName + "&export=download";
            

            return fileName;

        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            _okPressed = true;
            // Latest mode is detected from the panel's visibility rather than from a stored flag.
            if (LatestStackPanel.IsVisible) //using latest
            {
                // With nothing selected, Path and IsValidPath keep whatever values they already
                // held.
                if (LatestComboBox.SelectedItem is SetupFile setup)
                {
                    Path = setup.Path;
                    IsValidPath = true;
                    // Writing the setup's version into the controls makes the Version property
                    // report it.
                    Major.Value = setup.Version.Major;
                    Minor.Value = setup.Version.Minor;
                    Build.Value = setup.Version.Build;
                    Revision.Value = setup.Version.Revision;
                    SelectedClientTypeToBeUpgraded = setup.Product;
                }

                Path = MakeDownloadable(Path);

                Close();
                return;
            }

            // Specify mode uses the path validated by Browse or Paste.
            if (this.IsValidPath)
            {
                // With nothing selected, a locked window's only client type is used.
                SelectedClientTypeToBeUpgraded = (ClientType) (ClientTypesComboBox.SelectedItem ?? ClientTypesComboBox.Items.Cast<object>().Single());
                Path = MakeDownloadable(Path);
                Close();
            }
            else
            {
                // The window stays open so the user can correct the path.
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("InvalidFilePath_Msg"), LocalizeMarkupExtension.Localize<string>("InvalidFilePath_Title"), UserMessageOption.Warning);
                LoggerHelper.Error("invalid path", nameof(OkButton_OnClick));
            }
        }

        private void ClearButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Only the text and the flag are cleared; Path keeps its old value, and IsValidPath
            // alone marks it as unusable.
            PathTb.Text = string.Empty;
            IsValidPath = false;
        }

        private void PasteButton_OnClick(object sender, RoutedEventArgs e)
        {
            Path = Clipboard.GetText();
            PathTb.Text = Path;
            // The same checks as Browse except file existence, so a URL copied from a browser can
            // pass.
            IsValidPath = !string.IsNullOrEmpty(Path)
                         && !HasInvalidChar(Path)
                         && Path.Length <= 256
                         && Path.All(c => c < 128)
                         && Uri.TryCreate(Path, UriKind.RelativeOrAbsolute, out var _);


            if (!IsValidPath) return;
            var extension = System.IO.Path.GetExtension(Path);
            if (extension == null) return;
            switch (extension.ToLower())
            {
                case ".exe":
                    SetInfoFromExe();
                    break;
                case ".apk":
                    SetInfoFromApk();
                    break;
            }
        }

        private bool HasInvalidChar(string str)
        {
            return str.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0;
        }

        /// <summary>
        /// Version() starts as 0.0 with Build and Revision -1. If reading fails, those values are
        /// still written by the finally block; for example a pasted URL yields 0, 0, -1, -1. A
        /// two-part FileVersion such as "1.2" also leaves Build and Revision at -1.
        /// </summary>
        private void SetInfoFromExe()
        {
            var version = new Version();
            try
            {
                var info = FileVersionInfo.GetVersionInfo(Path);
                version = new Version(info.FileVersion);

                // ProductName is trimmed and parsed case-insensitively. It is applied only if the
                // combo offers that type, so a locked window keeps its single type. A null
                // ProductName throws after the version was parsed, so the parsed version is still
                // written.
                if (Enum.TryParse(info.ProductName.Trim(), true, out ClientType productType) && ClientTypesComboBox.Items.Contains(productType))
                    ClientTypesComboBox.SelectedItem = productType;
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"fail to auto set info from path ", e, nameof(SetInfoFromExe));
            }
            finally
            {
                Major.Value = version.Major;
                Minor.Value = version.Minor;
                Build.Value = version.Build;
                Revision.Value = version.Revision;
            }
        }

        private void SetInfoFromApk()
        {
            try
            {
                ClientTypesComboBox.SelectedItem = ClientType.Android;
                // The archive is opened twice: the ZipInputStream walks entry names, and the
                // ZipFile reads the content of the matching entry.
                var zipfileInputStream = new ZipInputStream(File.OpenRead(Path));
                var zipfile = new ZipFile(new FileStream(Path, FileMode.Open, FileAccess.Read));
                ZipEntry entry;
                while ((entry = zipfileInputStream.GetNextEntry()) != null)
                {
                    if (entry.Name != "AndroidManifest.xml")
                        continue;

                    // A single Read of up to 51200 bytes takes the start of the binary manifest.
                    // DecompressXML receives the whole buffer, so any bytes past len remain zero.
                    var bytes = new byte[51200];
                    var entryStream = zipfile.GetInputStream(entry);
                    int len = entryStream.Read(bytes, 0, bytes.Length);
                    using (var binReader = new BinaryReader(entryStream))
                    {
                        var items = new byte[len];
                        Array.Copy(bytes, items, len);
                        var dec = new AndroidDecompress();
                        var content = dec.DecompressXML(bytes);

                        string versionValue = this.GetFromContent(content, "versionName=\"");
                        string versionCodeValue = this.GetFromContent(content, "versionCode=\"");

                        if (!string.IsNullOrEmpty(versionValue))
                        {
                            // A versionName such as "1.2.3" gives Major 1, Minor 2, Build 3 and
                            // Revision -1. A name Version cannot parse, such as "1.2-beta",
                            // throws, so the version code is left unset and the error is logged.
                            var version = new Version(versionValue);
                            Major.Value = version.Major;
                            Minor.Value = version.Minor;
                            Build.Value = version.Build;
                            Revision.Value = version.Revision;
                        }

                        if (!string.IsNullOrEmpty(versionCodeValue))
                        {
                            // For example a versionCode of "42" sets the control to 42 and shows
                            // the code editor; text that does not parse stores -1.
                            if (double.TryParse(versionCodeValue, out var code))
                            {
                                VersionCode.Value = code;
                                VersionNumberWith4numbersPartName.Visibility = Visibility.Collapsed;
                                VersionCodePartName.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                VersionCode.Value = -1;
                            }
                           
                        }
                        else
                        {
                            VersionCode.Value = -1;
                        }

                        // Only the first AndroidManifest.xml entry is read.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"fail to get apk version, ", e, nameof(SetInfoFromApk));
            }
        }

        private string GetFromContent(string content, string fromStr)
        {
            // A missing attribute gives IndexOf -1, so idx equals fromStr.Length - 1 and the guard
            // returns empty. A match at position 0 is also rejected, because idx then equals
            // fromStr.Length.
            var idx = content.IndexOf(fromStr, StringComparison.Ordinal) + fromStr.Length;
            if (idx > fromStr.Length && idx < content.Length)
            {
                // Without a closing quote, endIdx is -1 and Substring throws; SetInfoFromApk's
                // catch logs that error.
                var endIdx = content.IndexOf("\"", idx, StringComparison.Ordinal);
                if (endIdx <= content.Length)
                {
                    return content.Substring(idx, endIdx - idx);
                }
            }

            return string.Empty;
        }

        private void SpecifyButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Hides the latest panel so OK takes the Specify branch.
            ShortText.Visibility = LatestStackPanel.Visibility = Visibility.Collapsed;
        }
        private void LatestButton_OnClick(object sender, RoutedEventArgs e)
        {
            ShortText.Visibility = LatestStackPanel.Visibility = Visibility.Visible;
            // Switching to latest mode discards the validity of any browsed or pasted path; OK
            // then sets it again only if a setup is selected.
            IsValidPath = false;
        }

        private void VersionWindow_OnClosed(object sender, WindowClosedEventArgs e)
        {
            // Closing by any route other than OK leaves _okPressed false, which forces IsValidPath
            // to false for the caller.
            IsValidPath &= _okPressed;
        }
    }
}
