using System.Windows.Controls;
using BusinessModules.MapModule.Providers;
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
        }
    }
}
