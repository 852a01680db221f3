/*
 * Extends a location with a name, a zoom level and the creator's profile ID, so it describes a
 * stored map centre.
 */
namespace BusinessModules.MapModule.ViewModels
{
    public class MapCenterLocationData : LocationData
    {
        public MapCenterLocationData()
        {
        }

        /// <summary>
        /// The arguments run latitude first, then longitude, as the base constructor expects.
        /// </summary>
        public MapCenterLocationData(double latitude, double longitude, string name, double zoomLevel)
            : base(latitude, longitude)
        {
            Name = name;
            ZoomLevel = zoomLevel;
        }

        public string Name { get; set; }

        public double ZoomLevel { get; set; }

        public int MapCenterLocationCreatorProfileID { get; set; }
    }
}
