using System.Linq;
using System.Windows;
using System.Windows.Markup;
using BusinessModules.MapModule.Providers;
using BusinessModules.WfmModule.ViewModels;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.WFM;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.WfmModule.Views
{
    /// <summary>
    /// Interaction logic for WfmLocationsView.xaml
    /// </summary>
    public partial class WfmLocationsView : RadWindow
    {
        public WfmLocationsView()
        {
            InitializeComponent();
        }

        private void Map_OnLoaded_RefreshProvider(object sender, RoutedEventArgs e)
        {
            if (sender is not RadMap radMap) return;

            radMap.Language = XmlLanguage.GetLanguage(System.Globalization.CultureInfo.DefaultThreadCurrentCulture.Name);
            radMap.Provider = MapProviderFactory.Create();
        }

        /// <summary>
        /// Each click on the map adds a point of the new location, and the points so far are drawn
        /// as the location they make.
        /// </summary>
        private void LocationsMap_OnMapMouseClick(object sender, MapMouseRoutedEventArgs e)
        {
            if (DataContext is not WfmLocationsWindowViewModel vm) return;

            vm.Location.Location.Add(e.Location.ToOutput());
            LocationLayer.Items.Clear();
            LocationLayer.Items.Add(vm.Location.Location.Select(ApiObjectsTranslation.ToLocation).ToLocationCollection().CreateMapShape(vm.Location.Radius));
        }
    }
}
