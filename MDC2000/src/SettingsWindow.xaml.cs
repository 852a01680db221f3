/*
 * Code-behind for a settings dialog. The constructor resolves the dispatcher information service,
 * if one is registered, and reads the stored output-device choice and the four PTT sound paths
 * from its StoredDetails. Each path is compared with built-in long and short sound resource URIs
 * to check the matching radio buttons. BrowseCommand fills a bound text box from a file dialog.
 * The click handlers open the folder paths shown in text boxes through the shell, or empty
 * individual text boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Infrastructure.Common.Interfaces.Services;
using Telerik.Windows.Controls;
using Infrastructure.Localization;
using Infrastructure.Common;
using CommonServiceLocator;
using Infrastructure.Common.Interfaces;
using Infrastructure.Persistence;
using Microsoft.Win32;
using Prism.Commands;
using Prism.Regions;
using System.Windows.Input;
using System.Diagnostics;
using System.ComponentModel;

namespace MDC2000
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : RadWindow
    {
       
        /// <summary>
        /// Bound with a TextBox as its parameter, and executed by Browse.
        /// </summary>
        public ICommand BrowseCommand { get; }
        /// <summary>
        /// Default long PTT sound resources that the constructor compares against stored paths to
        /// select the "long" radio buttons.
        /// </summary>
        public string LongPttEndPath { get; set; } = @"pack://application:,,,/SoundResources/PTTEnd.wav";
        public string LongPttBeginPath { get; set; } = @"pack://application:,,,/SoundResources/PTTBegin.wav";
        public string LongPttInEndPath { get; set; } = @"pack://application:,,,/SoundResources/PTTInEnd.wav";
        public string LongPttInBeginPath { get; set; } = @"pack://application:,,,/SoundResources/PTTInBegin.wav";

        public SettingsWindow()
        {
            // Created before InitializeComponent so the command already exists when the markup is
            // loaded.
            BrowseCommand = new DelegateCommand<TextBox>(Browse);

            InitializeComponent();



            // TryResolve lets the window open even without the service. Every value read below is
            // then null, so no radio button in any pair is checked.
            var infoService = ServiceLocator.Current.TryResolve<IDispatcherInformationService>();

            // The nullable bool maps to the radio pair: true checks DefaultDeviceFilter, false
            // checks FreeDeviceFilter, and null (no service) checks neither.
            bool? isDefaultDeviceFilter = infoService?.StoredDetails.IsAlwaysDefaultOutputDevice;

            var pttPressed = infoService?.StoredDetails.PttPressedSoundPath;
            var pttReleased = infoService?.StoredDetails.PttRelesedSoundPath;
            var pttInPressed = infoService?.StoredDetails.PttInPressedSoundPath;
            var pttInReleased = infoService?.StoredDetails.PttInRelesedSoundPath;

            DefaultDeviceFilterRadioButton.IsChecked = isDefaultDeviceFilter==true;
            FreeDeviceFilterRadioButton.IsChecked = isDefaultDeviceFilter == false;

            // A stored path that matches neither the long nor the short URI, such as a custom file
            // or null, leaves both buttons of the pair unchecked.
            LongPttPressRadioButton.IsChecked = pttPressed == LongPttBeginPath;
            ShortPttPressRadioButton.IsChecked = pttPressed == @"pack://application:,,,/SoundResources/PTTBeginShort.wav";

            LongPttReleaseRadioButton.IsChecked = pttReleased == LongPttEndPath;
            ShortPttReleaseRadioButton.IsChecked = pttReleased == @"pack://application:,,,/SoundResources/PTTEndShort.wav";

            LongPttInReleaseRadioButton.IsChecked = pttInReleased == LongPttInEndPath;
            ShortPttInReleaseRadioButton.IsChecked = pttInReleased == @"pack://application:,,,/SoundResources/PTTInEndShort.wav";

            LongPttInPressRadioButton.IsChecked = pttInPressed == LongPttInBeginPath;
            ShortPttInPressRadioButton.IsChecked = pttInPressed == @"pack://application:,,,/SoundResources/PTTInBeginShort.wav";
        }

        private void Browse(TextBox param)
        {
            // When the box shows the localized "UseDefualtHint_Lbl" hint text, the dialog starts
            // with no file name. Otherwise it starts at the text already entered.
            var dlg = new OpenFileDialog()
            {
                FileName = !param.Text.Equals(LocalizeMarkupExtension.Localize<string>("UseDefualtHint_Lbl", "", "")) ? param.Text : string.Empty
            };
            // Only image extensions are listed in the dialog.
            dlg.Filter = "Image Files|*.jpg;*.jpeg;*.jpe;*.png;*.bmp;*.gif";
            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true && dlg.CheckFileExists)
            {
                // The text is replaced only when the dialog is confirmed. Cancel keeps the
                // previous value.
                param.Text = dlg.FileName;
            }
        }

        private void Button_Click_OpenPath(object sender, RoutedEventArgs e)
        {
            try
            {
                // Process.Start hands the path to the shell, which opens a folder in the file
                // explorer. InvalidOperationException and Win32Exception, for example from a
                // missing or empty path, are swallowed so the click does nothing. Other exception
                // types propagate.
                Process.Start(CurrentPathTb.Text);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception)
            {
            }
        }

        private void Button_Click_OpenRecordingsFolderPath(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same shell-open pattern as Button_Click_OpenPath, applied to the recordings
                // folder text box.
                Process.Start(CurrentPathPtxRecordedFilesTb.Text);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception)
            {
            }
        }

        private void ClearButton_OnClick1(object sender, RoutedEventArgs e)
        {
            // Emptying the box clears the icon path setting shown in it.
            IconTb.Text = string.Empty;
        }

        private void ClearButton_OnClick3(object sender, RoutedEventArgs e)
        {
            BackgroundTextBox.Text = string.Empty;
        }

        private void ClearButton_OnClick4(object sender, RoutedEventArgs e)
        {
            SplashTextBox.Text = string.Empty;
        }
    }
}
