/*
 * Code-behind for the roles tab: the shared static typing-mode flag is set when its search box is
 * about to take keyboard focus and cleared when focus leaves.
 */
using System.Windows.Input;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for ManageRolesTabView.xaml
    /// </summary>
    public partial class ManageRolesTabView
    {
        public ManageRolesTabView()
        {
            InitializeComponent();
        }

        private void SearchNameText_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            Infrastructure.Common.Constants.UIElements.IsInTypingMode = false;
        }
        private void SearchNameText_OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            Infrastructure.Common.Constants.UIElements.IsInTypingMode = true;
        }
    }
}
