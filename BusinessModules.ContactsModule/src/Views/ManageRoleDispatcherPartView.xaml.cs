/*
 * Code-behind for the dispatcher part of the role view, which only loads its markup.
 */
using BusinessModules.ContactsModule.ViewModels;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for ManageRoleDispatcherPartView.xaml
    /// </summary>
    public partial class ManageRoleDispatcherPartView
    {
        public ManageRoleDispatcherPartView()
        {
            InitializeComponent();
        }
    }
}
