using System.Windows.Controls;
using BusinessModules.MapModule.Providers;
using CommonServiceLocator;
using Infrastructure.Common.Events;
using Prism.Events;

namespace BusinessModules.MapModule.Views
{
    /// <summary>
    /// The live map pane: the map over the tile source MapProviderFactory picks, with the fences
    /// and the users' last positions.
    /// </summary>
    public partial class MapLiveView : UserControl
    {
        public MapLiveView()
        {
            InitializeComponent();
            LiveMap.Provider = MapProviderFactory.Create();
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MapProviderChanged>().Subscribe(OnMapProviderChanged, ThreadOption.UIThread);
        }

        private void OnMapProviderChanged()
        {
            LiveMap.Provider = MapProviderFactory.Create();
        }
    }
}
