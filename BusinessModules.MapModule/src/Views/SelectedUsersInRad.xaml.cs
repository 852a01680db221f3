/*
 * Window that lists contacts as checkable items for starting an ad hoc session. On OK, the
 * still-selected contacts are published through the event aggregator and the window closes. Cancel
 * or Escape closes it without publishing.
 */
using Infrastructure.Common.Events;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Interfaces.Contacts;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Infrastructure.Common.Constants;
using Prism.Events;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using CommonServiceLocator;
namespace BusinessModules.MapModule.Views
{
    /// <summary>
    /// Interaction logic for SelectedUsersInRad.xaml
    /// </summary>
    public partial class SelectedUsersInRad : RadWindow
    {
        public SelectedUsersInRad(System.Collections.ObjectModel.ObservableCollection<IContact> contacts)
        {
            InitializeComponent();

            // This mutates the caller's contact objects, so they stay marked selected after the
            // window closes.
            contacts.ForEach(c => c.IsSelected = true);

            this.ListBox.ItemsSource = contacts;
            this.FlowDirection = UIElements.FlowDirection;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Because the ListBox's ItemsSource is the collection set in the constructor,
            // unchecking an item in the list drops that contact here.
            var list = (this.ListBox.ItemsSource as IEnumerable<IContact>)?.Where(c => c.IsSelected).ToList();

            // The list is published even when empty, and it is null if ItemsSource is not an
            // IEnumerable of IContact.
            ServiceLocator.Current.TryResolve<IEventAggregator>().GetEvent<StartAdHocSessionRequested>().Publish(list);
            this.Close();
        }
        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
           Close();
        }
        private void SelectedUsersInRad_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Close();
        }
    }
}
