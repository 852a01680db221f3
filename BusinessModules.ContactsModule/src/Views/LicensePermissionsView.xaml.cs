/*
 * Code-behind for the license permissions view, whose one handler swallows the mouse button events
 * it is attached to.
 */
using System.Windows.Input;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for LicensePermissionsView.xaml
    /// </summary>
    public partial class LicensePermissionsView
    {
        public LicensePermissionsView()
        {
            InitializeComponent();            
        }

        #region Event Handler
        /// <summary>
        /// Marks the event handled so it stops routing any further.
        /// </summary>
        private void BlockMouseEvent(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
    }
}
