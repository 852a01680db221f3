/*
 * Runs the Telerik dialog for editing an existing fence, with a FenceViewModel as DataContext. It
 * shares its selection, auto-complete and name-typing handling with the new-fence dialog. It also
 * records the fence's name when the window loads and puts that name back at close time if the name
 * was left empty. The Loaded and PreviewClosed handlers cast DataContext directly, so they need it
 * to be a FenceViewModel before the window loads and closes. Save is true only after the Save
 * button.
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
    /// Interaction logic for EditFenceView.xaml
    /// </summary>
    public partial class EditFenceView : RadWindow
    {
        #region Fields

        /// <summary>
        /// Name as it stood when the window loaded, used to undo an emptied name.
        /// </summary>
        private string oldName;

        #endregion Fields

        #region Constructors

        public EditFenceView()
        {
            this.InitializeComponent();
            AccessControlHelper.SetThreadCultures();
        }

        #endregion Constructors

        #region Properties

        public bool Save { get; set; }

        #endregion Properties

        #region Methods

        private void EditFenceView_OnPreviewClosed(object sender, WindowPreviewClosedEventArgs e)
        {
            // Runs on every close path, Save or Cancel. For example, if "Depot" is erased and the
            // window is closed, Name becomes "Depot" again. A non-empty edited name stays in the
            // view model even on Cancel, because NameTb_OnKeyUp has already written it.
            if (string.IsNullOrEmpty(((FenceViewModel)this.DataContext).Name))
            {
                ((FenceViewModel)this.DataContext).Name = this.oldName;
            }
        }

        private void EditFenceView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Taken on Loaded, after DataContext is set, so it records the name before any typing.
            this.oldName = ((FenceViewModel)this.DataContext).Name;
        }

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
                // Each ICallable in the selection is added to the fence. Anything else is ignored,
                // and nothing is added without a FenceViewModel DataContext.
                foreach (var item in cmb.SelectedItems)
                {
                    var cItem = item as ICallable;
                    if (cItem != null)
                    {
                        var vm = this.DataContext as FenceViewModel;
                        if (vm != null)
                        {
                            vm.AddFenceContactOrGroupToFence(cItem);
                            cmb.SearchText = string.Empty;
                        }
                    }
                }

                // Clears the selection after the transfer, so the picked entries remain only in
                // the view model.
                cmb.SelectedItems = null;
            }
        }

        private void TxtBoxOfAddToFence_GotFocus(object sender, RoutedEventArgs e)
        {
            var cmb = sender as RadAutoCompleteBox;
            if (cmb != null && !cmb.IsDropDownOpen)
            {
                // Shows suggestions for the current text when the box gains focus, unless the
                // drop-down is already open.
                cmb.Populate(cmb.SearchText);
            }
        }

        private void NameTb_OnKeyUp(object sender, KeyEventArgs e)
        {
            var vm = this.DataContext as FenceViewModel;
            if (vm != null)
            {
                TextBox txt = sender as TextBox;
                if (txt != null)
                {
                    // Every key release copies the text into Name. This is also what lets an
                    // erased name reach the view model and trigger the restore.
                    vm.Name = txt.Text;
                }
            }
        }

        private void RadAutoCompleteBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var cmb = sender as RadAutoCompleteBox;
            if (cmb != null && !cmb.IsDropDownOpen)
            {
                cmb.Populate(cmb.SearchText);
            }
        }

        #endregion Methods
    }
}
