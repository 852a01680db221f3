/*
 * Code-behind for a stream player panel. Its DataContext is a new PriviLixVideoViewModel, and the
 * URL combo box supplies the address to play. The button handlers start, stop or snapshot the
 * stream and write a status text. HandlePlayerEvent turns the player's routed events into the
 * final label text and button states. Errors are logged and shown to the user rather than
 * rethrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Microsoft.Win32;
using WebEye.Controls.Wpf.StreamPlayerControl;

namespace BusinessModules.VideoModule
{
    public partial class PriviLixVideoView : UserControl
    {
        public PriviLixVideoView()
        {
            InitializeComponent();
            DataContext = new PriviLixVideoViewModel();
        }
        
        private void HandleConnectButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Throws if nothing is selected or the text is not an absolute URI. The outer
                // catch reports this as "Failed uri".
                var uri = new Uri(_urlComboBox.SelectedValue.ToString());
                try
                {
                    if (!_streamPlayerControl.IsPlaying)
                    {
                        _streamPlayerControl.StartPlay(uri);
                        // This is only an interim label. HandlePlayerEvent later replaces it with
                        // "Playing", "Failed" or "Stopped" when the matching player event arrives.
                        _connectionStatusLabel.Text = "Connecting...";
                    }
                    else
                    {
                        LoggerHelper.Error("cant play, already playing", "HandleConnectButtonClick");
                        UserInteractionHelper.ShowInfoMessageAsync("Failed to play, player seems to be already playing", "Playing Failed",UserMessageOption.Ok);
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex.Message + " " + ex.StackTrace, "HandleConnectButtonClick");
                    UserInteractionHelper.ShowInfoMessageAsync("Failed to play, " + ex.Message, "Playing Failed",UserMessageOption.Ok);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message + " " + ex.StackTrace, "HandleConnectButtonClick");
                UserInteractionHelper.ShowInfoMessageAsync("Failed uri, " + ex.Message, "Playing Failed",UserMessageOption.Ok);
            }
        }

        private void HandleDisconnectButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // When playing, the label is not set here and is left for the StreamStopped branch
                // of HandlePlayerEvent.
                if (_streamPlayerControl.IsPlaying)
                {
                    _streamPlayerControl.Stop();
                }
                else
                {
                    LoggerHelper.Error("can't stop not playing stream", "HandleDisconnectButtonClick");
                    _connectionStatusLabel.Text = "Stopped";
                }

                UpdateButtons();
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("fail to stop ", ex, "HandleDisconnectButtonClick");
            }
        }

        private void HandleImageButtonClick(object sender, RoutedEventArgs e)
        {
            // A cancelled dialog saves nothing. The frame is saved under whatever file name the
            // user chose.
            var dialog = new SaveFileDialog {Filter = "Bitmap Image|*.bmp"};
            if (dialog.ShowDialog() == true)
                _streamPlayerControl.GetCurrentFrame().Save(dialog.FileName);
        }

        /// <summary>
        /// Connect is enabled only while idle, and Disconnect and Snapshot only while playing, so
        /// the IsPlaying checks in the click handlers back up these states.
        /// </summary>
        private void UpdateButtons()
        {
            _connectButton.IsEnabled = !_streamPlayerControl.IsPlaying;
            _disconnectButton.IsEnabled = _streamPlayerControl.IsPlaying;
            _imageButton.IsEnabled = _streamPlayerControl.IsPlaying;
        }
        
        private void HandlePlayerEvent(object sender, RoutedEventArgs e)
        {
            UpdateButtons();
            // Branches on the routed event's name. The cast to StreamFailedEventArgs is done only
            // inside the "StreamFailed" branch. Events with any other name change only the
            // buttons.
            if (e.RoutedEvent.Name == "StreamStarted")
            {
                _connectionStatusLabel.Text = "Playing";
            }
            else if (e.RoutedEvent.Name == "StreamFailed")
            {
                _connectionStatusLabel.Text = "Failed";
                MessageBox.Show(((StreamFailedEventArgs) e).Error, "Stream Player Demo", MessageBoxButton.OK,MessageBoxImage.Hand);
            }
            else if (e.RoutedEvent.Name == "StreamStopped")
            {
                _connectionStatusLabel.Text = "Stopped";
            }
        }

        /// <summary>
        /// Changing the selection stops any running stream, so the new URL plays only after Connect
        /// is pressed again.
        /// </summary>
        private void _urlComboBox_OnSelected(object sender, SelectionChangedEventArgs e)
        {
            if (_streamPlayerControl.IsPlaying)
            {
                _streamPlayerControl.Stop();
            }

            UpdateButtons();
        }
    }
}
