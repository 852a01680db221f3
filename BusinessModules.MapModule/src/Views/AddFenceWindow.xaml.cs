/*
 * Runs the Telerik dialog for setting up a new fence, with a FenceSetupViewModel expected as
 * DataContext. Save becomes true only when the window closes through the Save button; Cancel or
 * any other close leaves it false. Contacts or groups picked in the auto-complete box are handed
 * one by one to the view model, then the box's text and selection are cleared. Focusing or
 * clicking the box fills its drop-down from the current search text, and the name text box copies
 * its text to the view model on every key release.
 */
namespace BusinessModules.MapModule.Views
{
    using BusinessModules.MapModule.ViewModels;
    using Infrastructure.Common.Helpers;
    using Infrastructure.Common.Interfaces.Session;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Telerik.Windows.Controls;

    /// <summary>
    /// Interaction logic for AddFenceWindow.xaml
    /// </summary>
    public partial class AddFenceWindow : RadWindow
    {
        #region Constructors

        public AddFenceWindow()
        {
            this.InitializeComponent();
            AccessControlHelper.SetThreadCultures();
        }

        #endregion Constructors

        #region Events

        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            this.Save = true;
            this.Close();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void TxtBoxOfAddToFence_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cmb = sender as RadAutoCompleteBox;
            if (cmb != null)
            {
                // Each selected item that is an ICallable is added. Other items are skipped, and
                // nothing is added when DataContext is not a FenceSetupViewModel.
                foreach (var item in cmb.SelectedItems)
                {
                    var callable = item as ICallable;
                    if (callable != null)
                    {
                        var vm = this.DataContext as FenceSetupViewModel;
                        if (vm != null)
                        {
                            vm.AddFenceContactOrGroupToFence(callable);
                            cmb.SearchText = string.Empty;
                        }
                    }
                }

                // Clearing the selection after the transfer leaves the picked entries only in the
                // view model.
                cmb.SelectedItems = null;
            }
        }

        private void TxtBoxOfAddToFence_GotFocus(object sender, RoutedEventArgs e)
        {
            var cmb = sender as RadAutoCompleteBox;
            if (cmb != null && !cmb.IsDropDownOpen)
            {
                // Shows suggestions for the current text without further typing. The check skips
                // this when the drop-down is already open.
                cmb.Populate(cmb.SearchText);
            }
        }

        private void NameTb_OnKeyUp(object sender, KeyEventArgs e)
        {
            var vm = this.DataContext as FenceSetupViewModel;
            if (vm != null)
            {
                TextBox txt = sender as TextBox;
                if (txt != null)
                {
                    // Writes the text on every key release, so the view model's Name follows each
                    // keystroke.
                    vm.Name = txt.Text;
                }
            }
        }

        private void RadAutoCompleteBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            RadAutoCompleteBox cmb = sender as RadAutoCompleteBox;
            if (cmb != null && !cmb.IsDropDownOpen)
            {
                cmb.Populate(cmb.SearchText);
            }
        }

        #endregion Events

        #region Properties

        /// <summary>
        /// Set only by OnSaveClick, just before the window closes.
        /// </summary>
        public bool Save { get; set; }

        #endregion Properties
    }
}
