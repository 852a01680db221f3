using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// A geocoding result (Nominatim search, JSON names as the server sends them).
    /// Boundingbox is min latitude, max latitude, min longitude, max longitude.
    /// </summary>
    public class GeoResponse
    {
        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("lon")]
        public double Longitude { get; set; }

        [JsonProperty("boundingbox")]
        public List<double> Boundingbox { get; set; }

        [JsonProperty("geojson")]
        public Geojson Geojson { get; set; }
    }

    /// <summary>
    /// A reverse geocoding result (Nominatim reverse): the address found at a point.
    /// </summary>
    public class GeoReverseResponse
    {
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// A GeoJSON geometry. Coordinates are nested to the depth of the type: Point a pair,
    /// LineString a list of pairs, Polygon a list of rings, MultiPolygon a list of polygons.
    /// </summary>
    public class Geojson
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("coordinates")]
        public JToken RawCoordinates { get; set; }

        [JsonIgnore]
        public object Coordinates
        {
            get
            {
                switch (Type)
                {
                    case "Point": return RawCoordinates?.ToObject<List<double>>();
                    case "LineString": return RawCoordinates?.ToObject<List<List<double>>>();
                    case "Polygon": return RawCoordinates?.ToObject<List<List<List<double>>>>();
                    case "MultiPolygon": return RawCoordinates?.ToObject<List<List<List<List<double>>>>>();
                    default: return RawCoordinates;
                }
            }
        }
    }

    /// <summary>
    /// The map shapes of a geocoded place and the area that shows them.
    /// </summary>
    public class PolygonDetails
    {
        public List<object> ShapeObject { get; set; }

        public LocationRect GeoBounds { get; set; }
    }

    /// <summary>
    /// The ip-api.com answer: where the public address is.
    /// </summary>
    public class IpApiResponse
    {
        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("lon")]
        public double Longitude { get; set; }
    }
}
