// Stand-in for Telerik UI for WPF, written for this project: geographic values of the map (Location,
// LocationCollection, LocationRect) and the Web Mercator projection the map draws with.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace Telerik.Windows.Controls.Map
{
    public struct Location : IEquatable<Location>
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public static Location Empty => new Location(double.NaN, double.NaN);

        public bool IsEmpty => double.IsNaN(Latitude) || double.IsNaN(Longitude);

        /// <summary>The location under a point of the map control.</summary>
        public static Location GetCoordinates(RadMap map, Point point) => map.LocationFromPoint(point);

        public bool Equals(Location other) => Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);

        public override bool Equals(object obj) => obj is Location other && Equals(other);

        public override int GetHashCode() => Latitude.GetHashCode() * 397 ^ Longitude.GetHashCode();

        public static bool operator ==(Location left, Location right) => left.Equals(right);

        public static bool operator !=(Location left, Location right) => !left.Equals(right);

        public override string ToString() => ToString(CultureInfo.InvariantCulture);

        public string ToString(IFormatProvider provider) =>
            string.Format(provider, "{0},{1}", Latitude, Longitude);

        /// <summary>Reads "latitude,longitude" as written by ToString.</summary>
        public static Location Parse(string text)
        {
            var parts = text.Split(',');
            return new Location(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }

    public class LocationCollection : ObservableCollection<Location>
    {
        public LocationCollection()
        {
        }

        public LocationCollection(IEnumerable<Location> locations) : base(locations ?? Enumerable.Empty<Location>())
        {
        }

        public void AddRange(IEnumerable<Location> locations)
        {
            if (locations == null)
            {
                return;
            }

            foreach (var location in locations)
            {
                Add(location);
            }
        }
    }

    public struct LocationRect
    {
        public LocationRect(Location northwest, Location southeast)
        {
            North = Math.Max(northwest.Latitude, southeast.Latitude);
            South = Math.Min(northwest.Latitude, southeast.Latitude);
            West = Math.Min(northwest.Longitude, southeast.Longitude);
            East = Math.Max(northwest.Longitude, southeast.Longitude);
        }

        public LocationRect(double north, double west, double width, double height)
        {
            North = north;
            West = west;
            East = west + width;
            South = north - height;
        }

        public double North { get; set; }

        public double South { get; set; }

        public double West { get; set; }

        public double East { get; set; }

        public double Width => East - West;

        public double Height => North - South;

        public bool IsEmpty => Width <= 0 && Height <= 0;

        public Location Northwest => new Location(North, West);

        public Location Southeast => new Location(South, East);

        public Location Center => new Location((North + South) / 2, (West + East) / 2);

        public bool Contains(Location location) =>
            location.Latitude <= North && location.Latitude >= South && location.Longitude >= West && location.Longitude <= East;
    }

    public interface ISpatialReference
    {
        /// <summary>Geographic location to logical coordinates in [0, 1] x [0, 1] (x east, y south).</summary>
        Point GeographicToLogical(Location location);

        Location LogicalToGeographic(Point point);
    }

    /// <summary>Spherical (Web) Mercator, the projection of the OSM, Bing and ArcGIS tiles.</summary>
    public class MercatorProjection : ISpatialReference
    {
        public const double MaxLatitude = 85.05112878;

        public Point GeographicToLogical(Location location)
        {
            var latitude = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, location.Latitude)) * Math.PI / 180;
            var x = (location.Longitude + 180) / 360;
            var y = 0.5 - Math.Log(Math.Tan(Math.PI / 4 + latitude / 2)) / (2 * Math.PI);
            return new Point(x, y);
        }

        public Location LogicalToGeographic(Point point)
        {
            var longitude = point.X * 360 - 180;
            var latitude = 90 - 360 * Math.Atan(Math.Exp((point.Y - 0.5) * 2 * Math.PI)) / Math.PI;
            return new Location(latitude, longitude);
        }
    }
}
