/*
 * A latitude and longitude pair with its own fresh Guid; the parameterless constructor leaves both
 * coordinates at zero.
 */
using System;

namespace BusinessModules.MapModule.ViewModels
{
    public class LocationData
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public LocationData()
        {
        }

        public LocationData(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Longitude { get; set; }

        public double Latitude { get; set; }
    }
}
