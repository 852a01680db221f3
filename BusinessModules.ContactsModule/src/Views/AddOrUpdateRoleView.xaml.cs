/*
 * Code-behind for the role add/update form; its only logic moves keyboard focus into the role name
 * box whenever that box becomes visible.
 */
namespace BusinessModules.ContactsModule.Views
{
    using System.Windows;

    public partial class AddOrUpdateRoleView
    {
        public AddOrUpdateRoleView()
        {
            this.InitializeComponent();
        }

        private void RoleNameTxtBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                this.RoleNameTxtBox.Focus();
            }
        }
    }
}
