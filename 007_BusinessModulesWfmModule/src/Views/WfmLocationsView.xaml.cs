using BusinessModules.WfmModule.ViewModels;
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

        /// <summary>
        /// Each click on the map adds a point of the new location.
        /// </summary>
        private void LocationsMap_OnMapMouseClick(object sender, MapMouseRoutedEventArgs e)
        {
            (DataContext as WfmLocationsWindowViewModel)?.Location.Location.Add(e.Location.ToOutput());
        }
    }
}
