/*
 * Code-behind for the chat view. It sends the message when the user presses a bare Enter, and
 * focuses masked text inputs when they load or get a new data context. It sets the shared
 * UIElements.IsInTypingMode flag while an element has keyboard focus, and passes a chosen file
 * path to the add-file command. Each handler finds its ChatSessionViewModel through the sender's
 * DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BusinessModules.ChatModule.ViewModels;
using Infrastructure.Common.Constants;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace BusinessModules.ChatModule.Views
{
    /// <summary>
    /// Interaction logic for ChatView.xaml
    /// </summary>
    public partial class ChatView
    {
        #region Constructors

        public ChatView()
        {
            InitializeComponent();
        }

        #endregion

        private void UIElement_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with no modifier keys is handled here, so any Shift, Ctrl or Alt
            // combination is left to the control.
            if (e.Key != Key.Return || e.KeyboardDevice.Modifiers != ModifierKeys.None)
                return;

            var context = (sender as Control)?.DataContext as ChatSessionViewModel;
            if (context?.SendButtonEnabled == true)
            {
                context.SendMessageCommand?.Execute(null);
            }
            // The key is marked handled even when sending is disabled, so later handlers along the
            // route do not act on it.
            e.Handled = true;
        }

        private void FrameworkElement_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as RadMaskedTextInput)?.Focus();
        }

        private void FrameworkElement_OnLoaded(object sender, RoutedEventArgs e)
        {
            (sender as RadMaskedTextInput)?.Focus();
        }

        private void UIElement_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElements.IsInTypingMode = false;
        }

        private void UIElement_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The flag is static shared state, set true on focus gain and reset to false on focus
            // loss.
            UIElements.IsInTypingMode = true;
        }

        private void AddFileBtn_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is RadButton btn && btn.DataContext is ChatSessionViewModel chatSessionVm)
            {
                // FilterIndex is 1-based, so the first group, image files, is preselected.
                var openFileDialog = new OpenFileDialog
                {
                    Filter =
                        "Image Files|*.jpg;*.jpeg;*.jpe;*.png;*.bmp;*.gif|" +
                        "Video Files|*.avi;*.mp4;*.mov;*.wmv|" +
                        "Other Files|*.txt;*.pdf;" +
                        "*.xls;*.xlsx;*.doc;*.docx;*.ppt;*.pptx;"+
                        "*.mp3;*.wav;*.wma;*.aac;*.flac;*.ogg;*.m4a",
                    FilterIndex = 1,
                    InitialDirectory =
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures)
                };

                // The command gets the full path only when the user confirms the dialog.
                if (openFileDialog.ShowDialog() == true && openFileDialog.CheckFileExists &&
                    openFileDialog.ValidateNames)
                {
                    chatSessionVm.AddFileCommand.Execute(openFileDialog.FileName);
                }
            }
        }
    }
}
