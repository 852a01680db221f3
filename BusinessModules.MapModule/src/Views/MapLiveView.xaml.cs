using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BusinessModules.MapModule.Providers;
using BusinessModules.MapModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Common.Services;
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
        private readonly LocationCollection _routePoints = new LocationCollection();

        public MapLiveView()
        {
            InitializeComponent();
            LiveMap.Provider = MapProviderFactory.Create();
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MapProviderChanged>().Subscribe(OnMapProviderChanged, ThreadOption.UIThread);
            DraftFence.Points = _fencePoints;
            RouteLine.Points = _routePoints;
        }

        private void OnMapProviderChanged()
        {
            LiveMap.Provider = MapProviderFactory.Create();
        }

        private void RouteButton_OnClick(object sender, RoutedEventArgs e)
        {
            var window = new RoutingWindow { Owner = Application.Current.MainWindow, DataContext = new RoutePlannerViewModel() };
            window.OnGetDirections += () => ShowRoute(window.ViewModel);
            window.Show();
        }

        /// <summary>
        /// Each waypoint's address (the chosen suggestion, else the typed text) is geocoded; the
        /// route is drawn through the places found, in order, and they are listed as its steps.
        /// </summary>
        private async void ShowRoute(RoutePlannerViewModel route)
        {
            var geocoder = ServiceLocator.Current.GetInstance<INominatimProxyService>();
            _routePoints.Clear();
            route.Steps.Clear();
            foreach (var waypoint in route.Waypoints.ToList())
            {
                var address = waypoint.SelectedPrediction?.Description ?? waypoint.SearchText;
                var place = string.IsNullOrWhiteSpace(address) ? null : await geocoder.GetGeocoding(address);
                if (place != null)
                {
                    _routePoints.Add(new Location(place.Latitude, place.Longitude));
                    route.Steps.Add(new NavigationStepViewModel { Description = address });
                }
            }

            if (_routePoints.Any())
            {
                LiveMap.SetView(new LocationRect(new Location(_routePoints.Max(p => p.Latitude), _routePoints.Min(p => p.Longitude)),
                                                 new Location(_routePoints.Min(p => p.Latitude), _routePoints.Max(p => p.Longitude))));
            }
        }

        private async void AddressSearchBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                await ShowAddress();
            }
        }

        /// <summary>
        /// The centre-name and address boxes are in typing mode while they hold keyboard focus, so
        /// the Shell leaves their keys (Space, Tab, Ctrl+A) to them.
        /// </summary>
        private void UIElement_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElements.IsInTypingMode = true;
        }

        private void UIElement_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UIElements.IsInTypingMode = false;
        }

        private async void AddressSearchBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (AddressSearchBox.SelectedItem is PhotonAutocompletePrediction)
            {
                await ShowAddress();
            }
        }

        /// <summary>
        /// The chosen suggestion is looked up by its OSM object, typed text by the text; the place
        /// found is drawn and the map shows it.
        /// </summary>
        private async System.Threading.Tasks.Task ShowAddress()
        {
            var osmId = AddressSearchBox.SelectedItem is PhotonAutocompletePrediction pac ? $"{pac.OsmType}{pac.OsmId}" : string.Empty;
            var polygonDetails = await MapHelper.GetPolygonDetails(AddressSearchBox.SearchText, osmId);
            if (polygonDetails == null) return;

            SearchLayer.Items.Clear();
            polygonDetails.ShapeObject.ForEach(shape => SearchLayer.Items.Add(shape));
            LiveMap.SetView(polygonDetails.GeoBounds);
            AddressSearchBox.IsDropDownOpen = false;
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

        private void LayerFolder_OnChecked(object sender, RoutedEventArgs e) => MapLayersViewModel.ShowFolder(sender, KmlLayer, true);

        private void LayerFolder_OnUnchecked(object sender, RoutedEventArgs e) => MapLayersViewModel.ShowFolder(sender, KmlLayer, false);
    }
}
