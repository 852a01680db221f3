/*
 * Code-behind for the add-subscriber form. Contacts or groups picked in its autocomplete boxes go
 * to the AddNewSubscriberViewModel held in DataContext, flagged as mic-muted or not, and the box's
 * selection is then emptied so the next pick starts fresh. Clicking or focusing a box opens its
 * suggestion list without any typing. The role and license sections each switch between a
 * read-only text panel and an editor made of a combo box and a permissions panel, and the handlers
 * keep at most one editor open. Hiding the display-name box clears the contact and group boxes;
 * showing it moves focus there.
 */
namespace BusinessModules.ContactsModule.Views
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using BusinessModules.ContactsModule.ViewModels;
    using Infrastructure.Common.Interfaces.Services;
    using Telerik.Windows.Controls;

    public partial class AddNewSubscriberView
    {
        public AddNewSubscriberView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resets both the selected item and the typed search text on all three boxes, so no stale
        /// filter stays behind; the form runs this whenever the display-name box becomes hidden.
        /// </summary>
        public void ClearBoxesOfContactsAndGroups()
        {
            this.RadioAndConferenceGroupsAutoCompleteBox.SelectedItem = null;
            this.OclGroupsAutoCompleteBox.SelectedItem = null;
            this.ContactsAutoCompleteBox.SelectedItem = null;
            this.RadioAndConferenceGroupsAutoCompleteBox.SearchText = string.Empty;
            this.OclGroupsAutoCompleteBox.SearchText = string.Empty;
            this.ContactsAutoCompleteBox.SearchText = string.Empty;
        }

        /// <summary>
        /// Wired to the boxes that add members normally; it differs from the muted handler only in
        /// passing false.
        /// </summary>
        private void TxtBoxOfAddToSubscriber_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.HelperTxtBoxOfAddToSubscriber_SelectionChanged(sender, false);
        }

        private void TxtBoxOfAddMutedToSubscriber_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.HelperTxtBoxOfAddToSubscriber_SelectionChanged(sender, true);
        }

        /// <summary>
        /// Shared by both selection handlers. Items that are not IIxnenixContactOrGroup are
        /// skipped. When DataContext is not an AddNewSubscriberViewModel, nothing is added and the
        /// search text stays as typed.
        /// </summary>
        private void HelperTxtBoxOfAddToSubscriber_SelectionChanged(object sender, bool isMicMutedGroups)
        {
            var autoCompleteBox = sender as RadAutoCompleteBox;

            if (autoCompleteBox != null)
            {
                foreach (var selectedItem in autoCompleteBox.SelectedItems)
                {
                    var ixnenixContactOrGroup = selectedItem as IIxnenixContactOrGroup;

                    if (ixnenixContactOrGroup != null)
                    {
                        var viewModel = this.DataContext as AddNewSubscriberViewModel;

                        if (viewModel != null)
                        {
                            viewModel.AddContactOrGroupToNewSubscriber(ixnenixContactOrGroup, isMicMutedGroups);
                            autoCompleteBox.SearchText = string.Empty;
                        }
                    }
                }

                // Clearing the selection after forwarding lets the same entry be picked again
                // later. If SelectedItems is not an IList<object>, the selection is left as it is.
                // If Clear raises SelectionChanged again, the empty list makes that second pass
                // add nothing.
                var list = autoCompleteBox.SelectedItems as System.Collections.Generic.IList<object>;

                if (list != null && list.Any())
                {
                    list.Clear();
                }
            }
        }

        /// <summary>
        /// Calling Populate with the current search text opens the suggestions on a click. Skipping
        /// this when the drop-down is already open avoids filling the list again while the user is
        /// browsing it.
        /// </summary>
        private void RadAutoCompleteBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var autoCompleteBox = sender as RadAutoCompleteBox;

            if (autoCompleteBox != null && !autoCompleteBox.IsDropDownOpen)
            {
                autoCompleteBox.Populate(autoCompleteBox.SearchText);
            }
        }

        /// <summary>
        /// Same rule as the mouse-down handler, so tabbing into a box also shows its suggestions.
        /// </summary>
        private void TxtBoxOfAddToSubscriber_GotFocus(object sender, RoutedEventArgs e)
        {
            var autoCompleteBox = sender as RadAutoCompleteBox;

            if (autoCompleteBox != null && !autoCompleteBox.IsDropDownOpen)
            {
                autoCompleteBox.Populate(autoCompleteBox.SearchText);
            }
        }

        private void DisplayNameTxtBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue carries the new IsVisible value, so true means the form has just been
            // shown.
            if ((bool)e.NewValue)
            {
                this.DisplayNameTxtBox.Focus();
            }
            else
            {
                this.ClearBoxesOfContactsAndGroups();
            }
        }

        /// <summary>
        /// Puts the role section into edit mode and forces the license section back to read-only,
        /// so only one permissions panel shows at a time. The guarded assignments only write a
        /// Visibility that differs from the current one.
        /// </summary>
        private void EditRoleBtn_Click(object sender, RoutedEventArgs e)
        {
            this.RoleStackPanelContainsTextBlock.Visibility = Visibility.Collapsed;
            this.RoleComboBox.Visibility = Visibility.Visible;
            this.RolePermissions.Visibility = Visibility.Visible;

            if (this.LicensePermissions.Visibility != Visibility.Collapsed)
            {
                this.LicensePermissions.Visibility = Visibility.Collapsed;
            }

            if (this.LicenseStackPanelContainsTextBlock.Visibility != Visibility.Visible)
            {
                this.LicenseStackPanelContainsTextBlock.Visibility = Visibility.Visible;
            }

            if (this.LicenseComboBox.Visibility != Visibility.Collapsed)
            {
                this.LicenseComboBox.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Mirror of the role edit handler: opens the license editor and returns the role section
        /// to its read-only text.
        /// </summary>
        private void EditLicenseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.LicenseStackPanelContainsTextBlock.Visibility = Visibility.Collapsed;
            this.LicenseComboBox.Visibility = Visibility.Visible;
            this.LicensePermissions.Visibility = Visibility.Visible;

            if (this.RolePermissions.Visibility != Visibility.Collapsed)
            {
                this.RolePermissions.Visibility = Visibility.Collapsed;
            }

            if (this.RoleStackPanelContainsTextBlock.Visibility != Visibility.Visible)
            {
                this.RoleStackPanelContainsTextBlock.Visibility = Visibility.Visible;
            }

            if (this.RoleComboBox.Visibility != Visibility.Collapsed)
            {
                this.RoleComboBox.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Returns the role section to read-only without touching the license section.
        /// </summary>
        private void CloseRolePermissionsBtn_Click(object sender, RoutedEventArgs e)
        {
            this.RolePermissions.Visibility = Visibility.Collapsed;
            this.RoleStackPanelContainsTextBlock.Visibility = Visibility.Visible;
            this.RoleComboBox.Visibility = Visibility.Collapsed;
        }

        private void CloseLicensePermissionsBtn_Click(object sender, RoutedEventArgs e)
        {
            this.LicensePermissions.Visibility = Visibility.Collapsed;
            this.LicenseStackPanelContainsTextBlock.Visibility = Visibility.Visible;
            this.LicenseComboBox.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Returns both role and license sections to read-only, so the form opens in that state
        /// next time.
        /// </summary>
        private void CloseAddSubscriberViewBtn_Click(object sender, RoutedEventArgs e)
        {
            if (this.RolePermissions.Visibility != Visibility.Collapsed)
            {
                this.RolePermissions.Visibility = Visibility.Collapsed;
            }

            if (this.LicensePermissions.Visibility != Visibility.Collapsed)
            {
                this.LicensePermissions.Visibility = Visibility.Collapsed;
            }

            if (this.RoleStackPanelContainsTextBlock.Visibility != Visibility.Visible)
            {
                this.RoleStackPanelContainsTextBlock.Visibility = Visibility.Visible;
            }

            if (this.RoleComboBox.Visibility != Visibility.Collapsed)
            {
                this.RoleComboBox.Visibility = Visibility.Collapsed;
            }

            if (this.LicenseStackPanelContainsTextBlock.Visibility != Visibility.Visible)
            {
                this.LicenseStackPanelContainsTextBlock.Visibility = Visibility.Visible;
            }

            if (this.LicenseComboBox.Visibility != Visibility.Collapsed)
            {
                this.LicenseComboBox.Visibility = Visibility.Collapsed;
            }
        }

        private void PhoneNumberTxtBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var currentText = this.PhoneNumberTxtBox.Text;

            // The asterisk stays visible for null, empty or whitespace-only text and for anything
            // under 7 characters. For example, "555 12" (6 characters) shows it, and "5551234"
            // hides it. Spaces count toward the length once the text is not all whitespace.
            this.PhoneNumberInvalidAsterisk.Visibility = !string.IsNullOrEmpty(currentText)
                                                         && !string.IsNullOrWhiteSpace(currentText)
                                                         && currentText.Length >= 7
                                                             ? Visibility.Collapsed
                                                             : Visibility.Visible;
        }
    }
}
