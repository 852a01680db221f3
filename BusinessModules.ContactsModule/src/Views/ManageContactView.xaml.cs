/*
 * Code-behind for the contact editing view, holding only UI event handlers wired from its markup.
 * Rename text boxes select all their text on double-click, and the search box sets and clears the
 * shared static typing-mode flag as it gains and loses focus. The volume slider keeps a tooltip
 * open that follows the pointer. Other handlers reset a tab control to its first tab when its data
 * context changes, close a drop-down after a click inside its content, and swallow the Return key.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BusinessModules.ContactsModule.ViewModels;
using Infrastructure.Common.Constants;
using Telerik.Windows.Controls;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for ManageContactView.xaml
    /// </summary>
    public partial class ManageContactView
    {        
        public ManageContactView()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Marking the preview handled keeps the double-click from being processed further along
        /// the route, and the whole text is then selected instead.
        /// </summary>
        private void DisplayNameRenameTextBox_DoubleClickPreview(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;

            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }
        /// <summary>
        /// The static typing-mode flag is set when focus arrives and cleared here when it leaves;
        /// the other tab views set the same flag in the same way.
        /// </summary>
        private void SearchNameText_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElements.IsInTypingMode = false;
        }
        private void SearchNameText_OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElements.IsInTypingMode = true;
        }

        private void PasswordRenameTextBox_DoubleClickPreview(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;

            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Opens the slider's tooltip, when its ToolTip is a ToolTip object, and anchors it to the
        /// slider; the sender must be a RadSlider for the cast to succeed.
        /// </summary>
        private void VolumeSlide_MouseEnter(object sender, MouseEventArgs e)
        {
            var toolTip = ((FrameworkElement)sender).ToolTip as ToolTip;

            // Show current
            if (toolTip != null)
            {
                toolTip.IsOpen = true;
                toolTip.PlacementTarget = (RadSlider)sender;
            }
        }

        private void VolumeSlide_MouseLeave(object sender, MouseEventArgs e)
        {
            var toolTip = ((FrameworkElement)sender).ToolTip as ToolTip;
            if (toolTip != null)
            {
                toolTip.IsOpen = false;
            }
        }

        private void VolumeSlide_MouseMove(object sender, MouseEventArgs e)
        {
            var toolTip = ((FrameworkElement)sender).ToolTip as ToolTip;
            if (toolTip != null)
            {
                if (!toolTip.IsOpen) toolTip.IsOpen = true;
                // The pointer's X position relative to the slider part named Track becomes a
                // negative vertical offset, so an X of 40 gives an offset of -40.
                double horzPos = e.GetPosition(((RadSlider)sender).ChildrenOfType<ContentControl>().FirstOrDefault(x => x.Name == "Track")).X;
                toolTip.VerticalOffset = -horzPos;
            }
        }
        /// <summary>
        /// Each data context change returns the tab control to its first tab.
        /// </summary>
        private void FrameworkElement_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var greetingCategory = sender as RadTabControl;
            if (greetingCategory != null)
                greetingCategory.SelectedIndex = 0; // Tab no.1
        }

        /// <summary>
        /// Releasing the mouse inside the drop-down content closes the nearest RadDropDownButton
        /// above it.
        /// </summary>
        private void DropDownContent_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            var stackPanel = sender as StackPanel;
            if (stackPanel != null)
            {
                var dropDownButton = stackPanel.ParentOfType<RadDropDownButton>();
                if (dropDownButton != null)
                {
                    dropDownButton.IsOpen = false;
                }
            }
        }

        private void ManageContactView_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Prevent Enter Key Packaging

            if (e.Key == Key.Return)
            {
                // Handled stops the event from bubbling up the chain
                e.Handled = true;
                
            }
        }
    }
}
