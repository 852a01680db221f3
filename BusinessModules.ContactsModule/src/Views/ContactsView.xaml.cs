using System.Windows.Controls;
using System.Windows.Input;
using BusinessModules.ContactsModule.ViewModels;

namespace BusinessModules.ContactsModule.Views
{
    /// <summary>
    /// Interaction logic for ContactsView.xaml
    /// </summary>
    public partial class ContactsView
    {
        public ContactsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mirrors the list's selection into the view model's SelectedItems.
        /// </summary>
        private void ContactsList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(DataContext is ContactsViewModel vm)) return;
            foreach (ContactListItemViewModel item in e.RemovedItems) vm.SelectedItems.Remove(item);
            foreach (ContactListItemViewModel item in e.AddedItems)
                if (!vm.SelectedItems.Contains(item)) vm.SelectedItems.Add(item);
        }

        /// <summary>
        /// A double click on a group opens it (the row clicked: its second click unselects it).
        /// </summary>
        private void ContactsList_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if ((e.OriginalSource as System.Windows.FrameworkElement)?.DataContext is GroupViewModel group)
            {
                (DataContext as ContactsViewModel)?.OpenGroupCommand.Execute(group);
            }
        }
    }
}
