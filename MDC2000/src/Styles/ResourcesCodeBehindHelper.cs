/*
 * Static WPF event handlers for the contacts UI, with no instance state; the only shared state is
 * the global typing-mode flag. The group-rename text box selects all its text on double-click and
 * raises that flag while it holds keyboard focus. When a personal group context menu loads, it
 * finds its contact through logical parents and the contacts view model through the nearest
 * RadTransitionControl's Tag, then takes that view model as its DataContext. The add-group button
 * and the Enter key close the enclosing RadDropDownButton, and clicking a selected list box item
 * deselects it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Primitives;
using Infrastructure.Common.UIControls.PersonalGroupContextMenu;
using BusinessModules.ContactsModule.ViewModels;

namespace MDC2000.Styles
{
    public class ResourcesCodeBehindHelper
    {

        /// <summary>
        /// The event is marked handled so later handlers do not act on the double-click, then the
        /// whole text is selected; a sender that is not a TextBox is ignored.
        /// </summary>
        public static void GroupRenameTextBox_DoubleClickPreview(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            (sender as TextBox)?.SelectAll();
        }

        public static void GroupRenameTextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Typing mode while the rename box holds keyboard focus, so the Shell leaves Space to it.
            Infrastructure.Common.Constants.UIElements.IsInTypingMode = true;
        }

        /// <summary>
        /// Pairs with GotKeyboardFocus, so the flag stays true only while the rename box has focus.
        /// </summary>
        public static void GroupRenameTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            Infrastructure.Common.Constants.UIElements.IsInTypingMode = false;
        }

        public static void PersonalGroupContextMenuViewKey_OnLoaded(object sender, RoutedEventArgs e)
        {
            // If the sender is not the menu view, if no contact is found, or if no view model is
            // found, nothing changes and the menu keeps its inherited DataContext.
            PersonalGroupContextMenuView pgContextMenuView = sender as PersonalGroupContextMenuView;
            if(pgContextMenuView != null)
            {
                var targetContact = GetTargetContact(pgContextMenuView)?.Contact;
                if(targetContact != null)
                {
                    var pgContextMenuViewModel = GetParentDataContext(pgContextMenuView)?.PGContextMenuViewModel;
                    if(pgContextMenuViewModel != null)
                    {
                        // The same PGContextMenuViewModel instance comes from the list's
                        // container, so each menu that loads overwrites its TargetContact with
                        // that menu's contact before binding to it.
                        pgContextMenuViewModel.TargetContact = targetContact;
                        pgContextMenuView.DataContext = pgContextMenuViewModel;
                    }
                }
            }
        }

        public static ContactsViewModel GetParentDataContext(PersonalGroupContextMenuView ctrl)
        {
            // Climbs from the menu through its drop-down and the list row around it (visual parents,
            // and the popup's owner) up to the list's container.
            FrameworkElement el = ctrl.ParentOfType<FrameworkElement>();
            while (el != null)
            {
                var transitionCtrl = el as RadTransitionControl;
                if (transitionCtrl != null)
                {
                    // Returns null when the Tag is not a ContactsViewModel, even if the transition
                    // control was found.
                    return transitionCtrl.Tag as ContactsViewModel;
                }
                el = el.ParentOfType<FrameworkElement>();
            }
            return null;
        }

        public static ContactViewModel GetTargetContact(PersonalGroupContextMenuView ctrl)
        {
            // The walk starts at the parent, not at the menu itself, so the PGContextMenuViewModel
            // that OnLoaded assigns as the menu's DataContext is never mistaken for the contact.
            // It follows logical parents only.
            FrameworkElement el = ctrl.Parent as FrameworkElement;
            while (el != null)
            {
                var contact = el.DataContext as ContactViewModel;
                if(contact != null)
                {
                    return contact;
                }
                el = el.Parent as FrameworkElement;
            }
            return null;
        }

        public static void TbNewPGName_OnLoaded(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if(textBox != null)
            {
                // Clears any name left from an earlier use each time the box loads.
                textBox.Text = string.Empty;
            }
        }
        public static void AddNewPGbtn_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                // The search starts at the control's visual parent and looks upward for the
                // drop-down button; closing it dismisses the add-group popup after the click.
                RadDropDownButton dropDownButton = VisualTreeHelper.GetParent(control).ParentOfType<RadDropDownButton>();
                if(dropDownButton != null)
                {
                    dropDownButton.IsOpen = false;
                }
            }
        }
        public static void AddNewPG_OnEnterKey(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Return))
            {
                // Passes null for the event args, which works because that handler never reads
                // them.
                AddNewPGbtn_OnPreviewMouseUp(sender, null);
            }
        }

        public static void CallButton_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Handling the double-click stops it from reaching handlers further along the route.
            e.Handled = true;
        }

        public static void RadListBoxItem_MouseDownSelectUnselect(object sender, MouseButtonEventArgs e)
        {
            // The walk starts at the element actually clicked and climbs the visual tree to the
            // enclosing item; a click outside any item returns without changes.
            DependencyObject depObj = (DependencyObject)e.OriginalSource;

            // iteratively traverse the visual tree
            while (depObj != null && !(depObj is RadListBoxItem))
            {
                depObj = VisualTreeHelper.GetParent(depObj);
            }

            if (depObj == null)
                return;

            RadListBoxItem item = (RadListBoxItem)depObj;

            if (item.IsSelected)
            {
                item.IsSelected = !item.IsSelected;
                // Handling the event keeps the list box from reselecting the item. A click on an
                // unselected item falls through to normal selection.
                e.Handled = true;
            }
        }
    }
}
