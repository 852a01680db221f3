/*
 * Code-behind for the mobile part of the role view, which only loads its markup.
 */
using BusinessModules.ContactsModule.ViewModels;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for ManageRoleMobilePartView.xaml
    /// </summary>
    public partial class ManageRoleMobilePartView
    {
        public ManageRoleMobilePartView()
        {
            InitializeComponent();
        }
    }
}
