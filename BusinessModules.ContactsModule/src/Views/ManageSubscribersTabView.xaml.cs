/*
 * Code-behind for the subscribers tab, covering the search box's typing-mode flag and a
 * clone-subscriber drop-down. When the drop-down opens, its display-name text box takes focus, and
 * each clone text box clears itself whenever it loads. Pressing Return in either clone text box
 * validates the display name and, if visible, the phone number. Only when both pass does it close
 * the drop-down, through the same handler used by its buttons.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BusinessModules.ContactsModule.ViewModels;
using Telerik.Windows.Controls;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for ManageSubscribersTabView.xaml
    /// </summary>
    public partial class ManageSubscribersTabView
    {
        public ManageSubscribersTabView()
        {
            InitializeComponent();
        }
        private void SearchNameText_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            Infrastructure.Common.Constants.UIElements.IsInTypingMode = false;
        }
        private void SearchNameText_OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            Infrastructure.Common.Constants.UIElements.IsInTypingMode = true;
        }
        /// <summary>
        /// The text box is found by name, so renaming DisplayNameCloneSubscriberTextBox in markup
        /// quietly stops focus from being set.
        /// </summary>
        private void CloneSubscriberDropDownButton_DropDownOpened(object sender, RoutedEventArgs e)
        {
            var dropDowBtn = sender as RadDropDownButton;

            if (dropDowBtn != null)
            {
                var dropDownContent = dropDowBtn.DropDownContent as UIElement;
                if (dropDownContent != null)
                {
                    var txtBox = dropDownContent.ChildrenOfType<RadWatermarkTextBox>().FirstOrDefault(tb => tb.Name == "DisplayNameCloneSubscriberTextBox");
                    if (txtBox != null)
                        txtBox.Focus();
                }
            }
        }

        /// <summary>
        /// Starts from the sender's visual parent and closes the first RadDropDownButton found
        /// above it; the mouse event arguments are never read, so the key handler can pass null.
        /// </summary>
        private void CloneSubscriber_Btn_CloseDropDown(object sender, MouseButtonEventArgs e)
        {
            var button = sender as Control;
            if (button != null)
            {
                var cloneSubscriberDropDownButton = VisualTreeHelper.GetParent(button).ParentOfType<RadDropDownButton>();
                if (cloneSubscriberDropDownButton != null)
                {
                    cloneSubscriberDropDownButton.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// Clears the text each time the box is loaded, so earlier input does not remain.
        /// </summary>
        private void DisplayNameOrPhoneNumberCloneSubscriberTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var txtBox = sender as RadWatermarkTextBox;
            if (txtBox != null)
            {
                txtBox.Text = string.Empty;
            }
        }

        private void DisplayNameOrPhoneNumberCloneSubscriberTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Return))
            {
                var txtBox = sender as RadWatermarkTextBox;
                if (txtBox == null)
                    return;

                // The first text box under the same parent whose name differs from the sender's is
                // taken as the partner box; without one, nothing happens.
                var otherTxtBox = txtBox.Parent.ChildrenOfType<RadWatermarkTextBox>().FirstOrDefault(tb => tb.Name != txtBox.Name);
                if (otherTxtBox == null)
                    return;

                // if the next txt box is visible, then that box is for phone number
                RadWatermarkTextBox displayNameTextBox, phoneNumberTextBox;

                if (txtBox.Name == "DisplayNameCloneSubscriberTextBox")
                {
                    displayNameTextBox = txtBox;
                    phoneNumberTextBox = otherTxtBox;
                }
                else
                {
                    displayNameTextBox = otherTxtBox;
                    phoneNumberTextBox = txtBox;
                }

                // The display name needs a non-blank character and none of backslash, slash,
                // colon, star, question mark, double quote, angle brackets or bar. The phone
                // number must be all digits, or is skipped while hidden. For example, Bob with
                // 12345 passes, while Bob? or 12-34 does not.
                var displayNameTxtboxSuccess = !string.IsNullOrWhiteSpace(displayNameTextBox.Text) && Regex.IsMatch(displayNameTextBox.Text, @"^[^\\/:*?""<>|]+$");
                var phoneNumberTxtboxSuccess = !phoneNumberTextBox.IsVisible || (!string.IsNullOrWhiteSpace(phoneNumberTextBox.Text) && Regex.IsMatch(phoneNumberTextBox.Text, @"^\d+$"));

                if (displayNameTxtboxSuccess && phoneNumberTxtboxSuccess)
                {
                    CloneSubscriber_Btn_CloseDropDown(sender, null);
                }
            }
        }

    }
}
