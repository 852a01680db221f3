/*
 * Code-behind for a missions view whose add control templates a RadWizard. The wizard returns to
 * its first page when completed. Page changes are blocked while the mission editor shows either of
 * its validation markers. A button whose Tag is false sends the wizard back from page 1 to page 0.
 * The remaining handlers close drop-downs and trim cloned-task names, as in the mission-list view.
 */
using BusinessModules.WfmModule.Helpers;
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;

namespace BusinessModules.WfmModule.Views
{
    /// <summary>
    /// Interaction logic for WfmMissionsView.xaml
    /// </summary>
    public partial class WfmMissionsView : UserControl
    {
        public WfmMissionsView()
        {
            InitializeComponent();
        }

        #region Wizard

        /// <summary>
        /// Completing the wizard resets it to the first page, so the next add starts from the
        /// beginning.
        /// </summary>
        private void Wizard_Completed(object sender, Telerik.Windows.Controls.Wizard.WizardCompletedEventArgs e)
        {
            if (sender is RadWizard wizard)
                wizard.SelectedPageIndex = 0;
        }

        /// <summary>
        /// Validation markers are looked up inside the editor template. If either marker is visible
        /// the page change is cancelled; if the editor or a marker is missing, that marker does not
        /// block the change.
        /// </summary>
        private void RadWizard_OnSelectionChanging(object sender, SelectedPageChangingEventArgs e)
        {
            // The markers are named in the mission editor's own name scope.
            var editor = (WfmMissionAddOrUpdateView)this.ControlAdd.Template.FindName("MissionEditor", this.ControlAdd);
            var taskNameIsValid = (TextBlock)editor?.FindName("TaskNameIsValid");
            var qrCodeIsValid = (TextBlock)editor?.FindName("QrCodeIsValid");

            if (sender is not RadWizard)
            {
                return;
            }

            if ((taskNameIsValid != null && taskNameIsValid.Visibility == Visibility.Visible) ||
                (qrCodeIsValid != null && qrCodeIsValid.Visibility == Visibility.Visible))
                e.Cancel = true;
        }

        private void CloneMission_Btn_CloseDropDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Control ctrl)
            {
                var button = VisualTreeHelper.GetParent(ctrl).ParentOfType<RadDropDownButton>();
                if (button != null)
                {
                    button.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// Clears the box on every load, so a reopened clone drop-down starts empty.
        /// </summary>
        private void RadWatermarkTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadWatermarkTextBox txtBox)
                txtBox.Text = string.Empty;
        }

        private void CloneTaskRadWatermarkTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is RadWatermarkTextBox txtBox)
                txtBox.Text = txtBox.Text.TrimStart();
        }

        /// <summary>
        /// Acts only while the wizard is on page index 1 and the button's Tag is the boolean false.
        /// A true or non-boolean Tag leaves the page unchanged.
        /// </summary>
        private void AddMissionBtn_OnClick(object sender, RoutedEventArgs e)
        {
            var wizard = (RadWizard)ControlAdd.Template.FindName("radWizard", ControlAdd);
            if (wizard != null && wizard.SelectedPageIndex == 1 && sender is Button btn)
            {
                var tag = btn.Tag;
                if (tag is bool && !(bool)tag)
                {
                    wizard.SelectedPageIndex = 0;
                }
            }
        }

        #endregion Wizard
    }
}
