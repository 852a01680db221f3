using System.Windows;
using System.Windows.Controls;
using BusinessModules.MapModule.Providers;
using BusinessModules.MapModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Events;
using Prism.Events;

namespace BusinessModules.MapModule.Views
{
    /// <summary>
    /// The location-history map pane: the map with the selected users' archived positions. Its
    /// tab (index 1) counts as shown while the pane is visible, and only then is history loaded.
    /// </summary>
    public partial class MapHistoryView : UserControl
    {
        public MapHistoryView()
        {
            InitializeComponent();
            HistoryMap.Provider = MapProviderFactory.Create();
            IsVisibleChanged += (s, e) => ServiceLocator.Current.GetInstance<IEventAggregator>()
                .GetEvent<MapIndexTabChanged>().Publish((bool)e.NewValue ? 1 : 0);
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MapProviderChanged>().Subscribe(OnMapProviderChanged, ThreadOption.UIThread);
        }

        private void OnMapProviderChanged()
        {
            HistoryMap.Provider = MapProviderFactory.Create();
        }

        /// <summary>
        /// The one-day filter takes the picked date; its button stays disabled until a date is picked.
        /// </summary>
        private void OneDayPicker_OnSelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is MapHistoryViewModel vm && OneDayPicker.SelectedDate is System.DateTime day)
            {
                vm.FixedDayYear = day.Year;
                vm.FixedDayMonth = day.Month;
                vm.FixedDayDay = day.Day;
            }
        }

        private void LayerFolder_OnChecked(object sender, RoutedEventArgs e) => MapLayersViewModel.ShowFolder(sender, KmlLayer, true);

        private void LayerFolder_OnUnchecked(object sender, RoutedEventArgs e) => MapLayersViewModel.ShowFolder(sender, KmlLayer, false);
    }
}
