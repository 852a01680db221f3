using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BusinessModules.MapModule.Providers;
using BusinessModules.MapModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Localization;
using Prism.Events;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.Views
{
    /// <summary>
    /// The live map pane: the map over the tile source MapProviderFactory picks, with the fences
    /// and the users' last positions. While the new-fence button is down, each map click adds a
    /// point of the fence being drawn; releasing it opens the fence window for those points.
    /// </summary>
    public partial class MapLiveView : UserControl
    {
        private readonly LocationCollection _fencePoints = new LocationCollection();

        public MapLiveView()
        {
            InitializeComponent();
            LiveMap.Provider = MapProviderFactory.Create();
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MapProviderChanged>().Subscribe(OnMapProviderChanged, ThreadOption.UIThread);
            DraftFence.Points = _fencePoints;
        }

        private void OnMapProviderChanged()
        {
            LiveMap.Provider = MapProviderFactory.Create();
        }

        private void LiveMap_OnMapMouseClick(object sender, MapMouseRoutedEventArgs e)
        {
            if (DrawFenceButton.IsChecked == true)
            {
                _fencePoints.Add(e.Location);
            }
        }

        /// <summary>
        /// Three points or more make a fence for the selected contacts and groups, added when the
        /// window is saved; the drawn points are cleared either way.
        /// </summary>
        private void DrawFenceButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (_fencePoints.Count >= 3 && DataContext is MapLiveViewModel vm)
            {
                if (vm.Fences.Count >= vm.DispatcherInfo.FencesLimit)
                {
                    UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("LimitNumberOfFences_Part1_Msg") + " " + vm.DispatcherInfo.FencesLimit + ". "
                                                               + LocalizeMarkupExtension.Localize<string>("LimitNumberOfFences_Part3_Msg") + ".", LocalizeMarkupExtension.Localize<string>("LimitNumberOfFences_Title"));
                }
                else
                {
                    var setup = new FenceSetupViewModel(vm.MapDataProvider.SelectedContacts.OfType<ICallable>(), vm.MapDataProvider.SelectedGroups.OfType<ICallable>(),
                                                        new LocationCollection(_fencePoints), LiveMap.ZoomLevel);
                    var window = new AddFenceWindow { Owner = Application.Current.MainWindow, DataContext = setup };
                    window.ShowDialog();
                    if (window.Save)
                    {
                        vm.AddFence(setup);
                    }
                }
            }

            _fencePoints.Clear();
        }
    }
}
