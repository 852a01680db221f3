/*
 * Code-behind for the group add/update form. It focuses the group name box when it appears, sets
 * the shared UIElements.IsInTypingMode flag while the search box holds keyboard focus, and drops
 * the grid's last two columns for Ocl groups.
 */
namespace BusinessModules.ContactsModule.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using BusinessModules.ContactsModule.ViewModels;
    using Infrastructure.Common.Constants;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    public partial class AddOrUpdateGroupView
    {
        public AddOrUpdateGroupView()
        {
            this.InitializeComponent();
        }

        private void GroupNameTxtBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                this.GroupNameTxtBox.Focus();
            }
        }

        private void SearchNameText_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
             UIElements.IsInTypingMode = false;
        }

        /// <summary>
        /// Set on the preview event, so the flag is already true when focus arrives; the lost-focus
        /// handler resets it.
        /// </summary>
        private void SearchNameText_OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
             UIElements.IsInTypingMode = true;
        }

        /// <summary>
        /// When the grid has exactly 5 columns and the view model's IsOclGroups is true, the
        /// columns at indexes 3 and 4 are removed, leaving 3. After that the count is 3, so a later
        /// DataContext change cannot remove columns again.
        /// </summary>
        private void GridWithSplitters_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var grid = sender as Grid;

            if (grid?.ColumnDefinitions != null && grid.ColumnDefinitions.Count == 5)
            {
                var viewModel = grid.DataContext as AddOrUpdateGroupViewModel;

                if (viewModel != null && viewModel.IsOclGroups)
                {
                    grid.ColumnDefinitions.RemoveRange(3, 2);
                }
            }
        }
    }
}
