using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.ViewModels
{
    /// <summary>
    /// A saved live-map centre: the name the dispatcher gave it, the centre and the zoom level.
    /// </summary>
    public class MapCenterLocationViewModel
    {
        public MapCenterLocationViewModel(string name, Location location, double zoomLevel)
        {
            Name = name;
            Location = location;
            ZoomLevel = zoomLevel;
        }

        public string Name { get; }

        public Location Location { get; }

        public double ZoomLevel { get; }
    }
}
