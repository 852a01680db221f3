using System.Windows.Controls;
using BusinessModules.MapModule.Providers;

namespace BusinessModules.MapModule.Views
{
    /// <summary>
    /// The location-history map pane: the map with the selected users' archived positions.
    /// </summary>
    public partial class MapHistoryView : UserControl
    {
        public MapHistoryView()
        {
            InitializeComponent();
            HistoryMap.Provider = MapProviderFactory.Create();
        }
    }
}
