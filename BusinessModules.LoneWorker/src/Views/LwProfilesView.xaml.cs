/*
 * Code-behind for the profile editor. It focuses the name box when the box becomes visible, and as
 * a name is typed it shows the ProfileNameIsValid text block from ControlAdd's template when
 * another profile already has that name.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CommonServiceLocator;
using Telerik.Windows.Controls;
using BusinessModules.LoneWorker.Service;
using BusinessModules.LoneWorker.ViewModels;

namespace BusinessModules.LoneWorker.Views
{
    /// <summary>
    /// Interaction logic for LwProfilesView.xaml
    /// </summary>
    public partial class LwProfileView
    {
        public LwProfileView()
        {
            InitializeComponent();
        }

        private void NameTxtBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue && sender is TextBox txtBox)
            {
                txtBox.Focus();
            }
        }
        private void TaskNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var validationTextBlock = (TextBlock)ControlAdd.Template.FindName("ProfileNameIsValid", ControlAdd);
            if (sender is TextBox txtBox)
            {
                // Setting Text here raises TextChanged again, and the second pass finds nothing to
                // trim, so "  Alpha" settles as "Alpha".
                txtBox.Text = txtBox.Text.TrimStart();
                if (string.IsNullOrWhiteSpace(txtBox.Text))
                {
                    txtBox.Text = string.Empty;
                    validationTextBlock.Visibility = Visibility.Collapsed;
                    return;
                }

                validationTextBlock.Visibility = IsProfileNameExists(txtBox.Tag, txtBox.Text) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private bool IsProfileNameExists(object tag, string name)
        {
            // The profile named by the tag is skipped, so a profile can keep its own name.
            // Matching ignores case and trailing spaces, so "Alpha " clashes with "alpha". The
            // call waits for GetAllProfiles on every keystroke.
            return ServiceLocator.Current.GetInstance<LwDataProviderService>().GetAllProfiles().Result.Any(m =>
                m.Name != tag as string && m.Name.ToLower().Equals(name.TrimEnd().ToLower()));
        }
    }
}
