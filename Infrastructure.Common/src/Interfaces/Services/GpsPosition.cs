using System;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Interfaces.Services
{
    /// <summary>
    /// One GPS fix of a user, as reported live or read from the archive.
    /// </summary>
    public class GpsPosition
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public Location Location => new Location(Latitude, Longitude);
        public GpsPositionMethod Method { get; set; }
        public int Accuracy { get; set; }
        public DateTime TimeStamp { get; set; }
        public int SnrAverage { get; set; }
        public int SatelliteInUseCount { get; set; }
        public int SatelliteCount { get; set; }
        public bool NetOn { get; set; }

        public override string ToString() => $"{Latitude}, {Longitude} ({Method}, {TimeStamp:o})";
    }
}
