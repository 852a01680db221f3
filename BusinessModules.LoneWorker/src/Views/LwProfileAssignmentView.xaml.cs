/*
 * Code-behind for the profile-assignment screen. It keeps a profile carousel in step with a combo
 * box and moves user names between the view model's available and selected lists. Carousel_Loaded
 * sets the starting selection, and later combo box choices scroll the carousel before selecting
 * the same item. The add and remove buttons take the user from their row's DataContext and change
 * both view model collections directly.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CommonServiceLocator;
using Telerik.Windows.Controls;
using BusinessModules.LoneWorker.Service;
using BusinessModules.LoneWorker.ViewModels;


namespace BusinessModules.LoneWorker.Views
{
    /// <summary>
    /// Interaction logic for LwProfileAssignmentsView.xaml
    /// </summary>
    public partial class LwProfileAssignmentView
    {
        public LwProfileAssignmentView()
        {
            InitializeComponent();
        }

        private void Carousel_Loaded(object sender, RoutedEventArgs e)
        {
            if (ProfilesRadCarousel.Items.Count > 0)
            {
                // Picks the middle item by integer division: 5 items give index 2, and 4 items
                // also give index 2.
                ProfilesRadCarousel.SelectedItem = ProfilesRadCarousel.Items[ProfilesRadCarousel.Items.Count / 2];
                ProfilesRadCarousel.BringDataItemIntoView(ProfilesRadCarousel.SelectedItem);
            }
        }

        private async void ComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Combo box changes that arrive before the carousel has loaded are ignored.
            if (!ProfilesRadCarousel.IsLoaded)
            {
                return;
            }
            
            // Only the first added item is used, and nothing happens if that item is already
            // selected in the carousel.
            if (e.AddedItems.Count > 0 && !e.AddedItems[0].Equals(ProfilesRadCarousel.SelectedItem))
            {
                ProfilesRadCarousel.BringDataItemIntoView(e.AddedItems[0]);
                // The selection is set only after the carousel has had 300 ms to bring the item
                // into view, and the await keeps the UI thread free in the meantime.
                await Task.Run(async () =>
                {
                    await Task.Delay(TimeSpan.FromMilliseconds(300));
                });
                ProfilesRadCarousel.SelectedItem = e.AddedItems[0];
            }
        }

        /// <summary>
        /// Moves the row's user from the available users into the selected profile's users; Save
        /// sends the change to the server.
        /// </summary>
        private void AddUserButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = (LwProfileAssignmentsViewModel)DataContext;
            var user = (string)((FrameworkElement)sender).DataContext;
            viewModel.FilteredAvailableUsers.Remove(user);
            viewModel.SelectedUsers.Add(user);
        }

        /// <summary>
        /// Moves the row's user from the selected profile's users back to the available users.
        /// </summary>
        private void RemoveUserButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = (LwProfileAssignmentsViewModel)DataContext;
            var user = (string)((FrameworkElement)sender).DataContext;
            viewModel.SelectedUsers.Remove(user);
            viewModel.FilteredAvailableUsers.Add(user);
        }
    }
}
