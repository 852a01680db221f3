/*
 * Hosts the main management tabs. On close it disposes and clears its DataContext. Selecting the
 * subscribers tab empties the contact and group boxes of the nested add-subscriber view.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Infrastructure.Common.Helpers;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for ManageMainWindow.xaml
    /// </summary>
    public partial class ManageMainWindow
    {
        public ManageMainWindow()
        {
            InitializeComponent();
            AccessControlHelper.SetThreadCultures();
        }

        private void ManageView_OnClosed(object sender, WindowClosedEventArgs e)
        {
            if (DataContext != null)
            {
                (DataContext as System.IDisposable)?.Dispose();
                // Clearing DataContext after disposal means a second Closed event finds null and
                // does nothing.
                DataContext = null;
            }
        }

        private void RadTabControl_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            if (SubscribersTabItem.IsSelected)
            {
                // This runs on every selection change; with any other tab selected, nothing
                // happens.
                SubscribersTabView.FindChildByType<AddNewSubscriberView>()?.ClearBoxesOfContactsAndGroups();
            }
        }
    }
}
