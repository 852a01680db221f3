/*
 * Draws location shapes onto Telerik RadMap controls and works out where the user is. Polygons,
 * circles and GeoJSON geometries become map shapes with fixed styles. DrawLocation and
 * DrawLocations center and zoom a map and replace the shapes in its first InformationLayer. The
 * async variants wait about a second and then export the map to image bytes, and DrawMapAsync
 * builds an off-screen map for that export path. The user's position comes from a public-IP lookup
 * cached once through a Lazy task, or from the device geolocation watcher, whose last reading is
 * kept in a shared static field.
 */
using System;
using System.Collections.Generic;
using System.Device.Location;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Markup;
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Behaviors;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using Infrastructure.Common.Interfaces.Services;
using BusinessModules.MapModule.Providers;

namespace Infrastructure.Common.Helpers
{
    public static class MapHelper
    {
        /// <summary>
        /// Resolved once in the static constructor and used by GetPolygonDetails for geocoding.
        /// </summary>
        private static readonly INominatimProxyService nominatimProxy;

        /// <summary>
        /// Last device position, written both by the watcher started in the static constructor and
        /// by GetDeviceLocation. It may hold NaN coordinates when no fix exists, which
        /// GetDeviceLocation treats as not yet known.
        /// </summary>
        private static Location _deviceLocation;

        /// <summary>
        /// Lazy starts the IP-based lookup only on the first read of UserLocation, and every later
        /// read gets the same task. A failed lookup is therefore not retried and keeps yielding the
        /// default Location.
        /// </summary>
        private static readonly Lazy<Task<Location>> lazyUserLocation = new Lazy<Task<Location>>(GetUserLocationByIp);

        public static Task<Location> UserLocation => lazyUserLocation.Value;

        static MapHelper()
        {
            // Runs on first use of any MapHelper member, so the service locator must already be
            // configured; otherwise the type initializer fails and MapHelper stays unusable.
            var instance = ServiceLocator.Current;
            nominatimProxy = instance.GetInstance<INominatimProxyService>();

            // Listens in the background so _deviceLocation can fill in before GetDeviceLocation is
            // called; TryStart waits at most one second, and its result is not checked.
            var watcher = new GeoCoordinateWatcher();
            watcher.PositionChanged += WatcherOnPositionChanged;
            watcher.TryStart(true, TimeSpan.FromMilliseconds(1000));
        }

        private static void WatcherOnPositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            // Overwrites the shared cache on every position update.
            _deviceLocation = new Location(e.Position.Location.Latitude, e.Position.Location.Longitude);
        }

        /// <summary>
        /// Determines the polygon centroid using the algorithm from:
        /// http://en.wikipedia.org/wiki/Centroid#By_geometric_decomposition
        ///
        /// A triangle fan is created given the provided vertices: each triangle has
        /// one point at the polygon's starting vertex, and the other two points are
        /// at the vertices of its edge.
        ///
        /// The centroid is the weighted average of the centroids of each triangle.
        ///
        /// </summary>
        /// <param name="vertices">A collection of polygon vertices</param>
        /// <returns>A Location representing the polygon's centroid</returns>
        public static Location Compute2DPolygonCentroid(List<Location> vertices)
        {
            // Accumulates the shoelace sums with Latitude as x and Longitude as y, treating map
            // coordinates as a flat plane. For the square (0,0),(0,2),(2,2),(2,0), the cross terms
            // a are 0, -4, -4 and 0. The signed area ends at -4 and both sums at -24, so each
            // coordinate is -24 / (6 * -4) = 1, giving (1,1). Vertex order does not matter because
            // the sign cancels in the division.
            var centroid = new Location(0, 0);
            double signedArea = 0;
            double x0;
            double y0;
            double x1;
            double y1;
            double a;
            int i;

            // For all vertices except the last
            for (i = 0; i < vertices.Count - 1; i++)
            {
                x0 = vertices[i].Latitude;
                y0 = vertices[i].Longitude;
                x1 = vertices[i + 1].Latitude;
                y1 = vertices[i + 1].Longitude;
                // a is twice the signed area of the triangle this edge forms with the origin;
                // summed over all edges it is twice the polygon's signed area.
                a = x0 * y1 - x1 * y0;
                signedArea += a;
                centroid.Latitude += (x0 + x1) * a;
                centroid.Longitude += (y0 + y1) * a;
            }

            // Do last vertex separately to avoid performing an expensive
            // modulus operation in each iteration.
            x0 = vertices[i].Latitude;
            y0 = vertices[i].Longitude;
            // With i now equal to Count - 1, this edge runs from the last vertex back to the
            // first, closing the ring. An empty list throws on the indexing just above.
            x1 = vertices[0].Latitude;
            y1 = vertices[0].Longitude;
            a = x0 * y1 - x1 * y0;
            signedArea += a;
            centroid.Latitude += (x0 + x1) * a;
            centroid.Longitude += (y0 + y1) * a;

            // Halving turns the summed cross products into the signed area. With one or two
            // vertices the area and both sums are 0, so both divisions give NaN, which
            // DrawLocations checks for.
            signedArea *= 0.5;
            centroid.Latitude /= (6 * signedArea);
            centroid.Longitude /= (6 * signedArea);

            return centroid;
        }

        /// <summary>
        /// Fewer than three points cannot form a polygon, so they are drawn as a circle of the
        /// given radius around the first point; the tooltip is only applied to polygons.
        /// </summary>
        public static MapShape CreateMapShape(this LocationCollection points, decimal? radius = null, string toolTip = null)
        {
            if (points.Count < 3)
                return CreateEllipse(points, radius);
            return CreatePolygon(points, toolTip);
        }

        private static MapShape CreateEllipse(LocationCollection points, decimal? radius)
        {
            // Without a radius there is nothing to size, so an empty MapEllipse with no location
            // is returned; with a radius, points must hold at least one entry or ElementAt throws.
            if (radius != null)
            {
                var ellipse = new MapEllipse
                {
                    Width = (double)radius * 2,
                    Height = (double)radius * 2,
                    Stroke = new SolidColorBrush(Colors.Blue), // Blue strip
                    StrokeThickness = 2, // make the stripe wider
                    Fill = new SolidColorBrush(Color.FromArgb(90, 128, 128, 128)), // color of the background
                    Location = points.ElementAt(0)
                };
                // Hot spot (0.5, 0.5) anchors the middle of the ellipse at Location, so the circle
                // is centered on the point instead of hanging from its top-left corner.
                MapLayer.SetHotSpot(ellipse, new HotSpot
                {
                    X = 0.5d,
                    Y = 0.5d
                });
                return ellipse;
            }

            return new MapEllipse();
        }

        /// <summary>
        /// Used for GeoJSON areas: a semi-transparent fill with no outline, unlike CreatePolygon.
        /// </summary>
        private static MapShape CreatePolygonWithoutStroke(LocationCollection points, string toolTip = null)
        {
            return new MapPolygon
            {
                Points = points,
                ToolTip = toolTip,
                ShapeFill = new MapShapeFill
                {
                    Fill = new SolidColorBrush(Color.FromArgb(168, 135, 206, 235))
                }
            };
        }

        private static MapShape CreatePolygon(LocationCollection points, string toolTip = null)
        {
            return new MapPolygon
            {
                Points = points,
                ToolTip = toolTip,
                ShapeFill = new MapShapeFill
                {
                    Stroke = new SolidColorBrush(Colors.Blue),
                    StrokeThickness = 2,
                    Fill = new SolidColorBrush(Color.FromArgb(90, 128, 128, 128))
                }
            };
        }

        private static MapShape CreatePolyline(LocationCollection points)
        {
            return new MapPolyline
            {
                Points = points,
                ShapeFill = new MapShapeFill
                {
                    Stroke = new SolidColorBrush(Colors.Blue),
                    StrokeThickness = 2
                }
            };
        }

        /// <summary>
        /// Only the first point is used; an empty collection throws.
        /// </summary>
        private static Pushpin CreatePushpin(LocationCollection points)
        {
            var pPoint = new Pushpin();
            MapLayer.SetLocation(pPoint, points[0]);
            return pPoint;
        }

        public static void DrawLocations(RadMap map, ICollection<LocationType> locationCollection)
        {
            // Only the first InformationLayer on the map is drawn into; a map without one is left
            // untouched.
            var infoLayer = map.Items.OfType<InformationLayer>().FirstOrDefault();
            if (infoLayer != null)
            {
                // Centers on the centroid of the items' MapCenter points, taken as polygon
                // vertices and skipping items with no Location points. If no item qualifies, the
                // empty vertex list throws inside Compute2DPolygonCentroid.
                var center = Compute2DPolygonCentroid(locationCollection
                    .Where(vm => vm.Location.Any())
                    .Select(vm => vm.MapCenter)
                    .ToList()
                    .Select(ApiObjectsTranslation.ToLocation)
                    .ToList());
                // A NaN centroid, from one or two qualifying items, falls back to the first item's
                // MapCenter, or to its first Location point when MapCenter is null.
                map.Center = !double.IsNaN(center.Latitude) ? center : locationCollection.First().MapCenter?.ToLocation() ?? locationCollection.First().Location.First().ToLocation();
                // Zoom always comes from the first item, whatever the others specify.
                map.ZoomLevel = locationCollection.First()?.ZoomLevel ?? DefaultValues.DefaultZoomLevel;

                // Clearing first makes each call replace the previous drawing. One shape is added
                // per item, a polygon or a circle by point count, with the item's Name as tooltip.
                infoLayer.Items.Clear();
                infoLayer.Items.AddRange(locationCollection
                    .Select(vm => CreateMapShape((vm.Location?.Select(ApiObjectsTranslation.ToLocation)).ToLocationCollection(), vm.Radius, vm.Name)));
            }
        }

        public static void DrawLocation(RadMap map, ILocationType location)
        {
            var infoLayer = map.Items.OfType<InformationLayer>().FirstOrDefault();
            if (infoLayer != null)
            {
                // Prefers MapCenter and falls back to the first Location point; no tooltip is set
                // for a single location.
                map.Center = (location.MapCenter ?? location.Location.FirstOrDefault()).ToLocation();
                map.ZoomLevel = location.ZoomLevel ?? DefaultValues.DefaultZoomLevel;

                var shape = CreateMapShape((location.Location?.Select(ApiObjectsTranslation.ToLocation)).ToLocationCollection(), location.Radius, null);
              
                infoLayer.Items.Clear();
                infoLayer.Items.Add(shape);
            }
        }

        public static async Task<RadMap> DrawMapAsync(Size size, InformationLayer layer)
        {
            var map = new RadMap
            {
                Language = XmlLanguage.GetLanguage(CultureInfo.DefaultThreadCurrentCulture.Name),
                Width = size.Width,
                Height = size.Height
            };

            if (layer != null)
            {
                map.Items.Add(layer);
            }
            // Arrange and Measure give the unattached map a size and layout, which it needs before
            // it can render for export.
            map.Arrange(new Rect(size));
            map.Measure(size);
            map.Provider = MapProviderFactory.Create();

            // The delay runs on the thread pool, and the await resumes on the caller's context, so
            // the map continues on the thread that created it. Nothing checks that tiles have
            // arrived within that second.
            await Task.Run(async () =>
            {
                await Task.Delay(TimeSpan.FromSeconds(1));
            });
            return map;
        }

        public static async Task<byte[]> DrawLocationsAsync(RadMap map, ICollection<LocationType> locationCollection)
        {
            // Draws synchronously, waits about a second, then exports the map into memory and
            // returns the bytes. Call on the thread that owns the map, since the export runs after
            // resuming on the captured context.
            DrawLocations(map, locationCollection);
            await Task.Run(async () =>
            {
                await Task.Delay(TimeSpan.FromSeconds(1));
            });
            using (var outputMs = new MemoryStream())
            {
                map.ExportToImage(outputMs, true);
                return outputMs.ToArray();
            }
        }

        public static async Task<byte[]> DrawLocationAsync(RadMap map, ILocationType locationCollection)
        {
            // Same sequence as DrawLocationsAsync, for a single location.
            DrawLocation(map, locationCollection);
            await Task.Run(async () =>
            {
                await Task.Delay(TimeSpan.FromSeconds(1));
            });
            using (var outputMs = new MemoryStream())
            {
                map.ExportToImage(outputMs, true);
                return outputMs.ToArray();
            }
        }

        public static IPAddress GetPublicIpAddress()
        {
            var client = new WebClient();
            // Synchronous download of the caller's public address as plain text from an external
            // echo service.
            var ipAddressString = client.DownloadString("http://icanhazip.com");

           // Trim strips the trailing newline; IPAddress.Parse throws if the reply is not an
           // address.
           return IPAddress.Parse(ipAddressString.Replace("\\r\\n", "").Replace("\\n", "").Trim());
        }

        /// <summary>
        /// Any failure is logged and yields the default Location instead of an exception. This
        /// covers the IP lookup throwing, a non-success status, or unreadable JSON.
        /// </summary>
        public static async Task<Location> GetUserLocationByIp()
        {
            try
            {
                var ipAddress = GetPublicIpAddress();
                // Asks a public IP geolocation service about the address and reads latitude and
                // longitude from its JSON reply.
                var url = string.Concat("http://ip-api.com/json/", ipAddress);

                using (var client = new HttpClient())
                {
                    var response = await client.GetAsync(url);

                    if (response.IsSuccessStatusCode)
                    {
                        var userInfo = JsonConvert.DeserializeObject<IpApiResponse>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                        if (userInfo != null)
                            return new Location(userInfo.Latitude, userInfo.Longitude);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error("Failed get user details by ip " + e, nameof(GetUserLocationByIp));
            }

            return default;
        }

        public static Location GetDeviceLocation()
        {
            // Returns the cached fix when it is set and has real coordinates; a watcher without a
            // fix reports NaN, so such a value triggers a new attempt here.
            if (_deviceLocation != default && !double.IsNaN(_deviceLocation.Latitude) && !double.IsNaN(_deviceLocation.Longitude))
                return _deviceLocation;

            try
            {
                // A fresh watcher is started synchronously, blocking the caller up to two seconds.
                // If it has no position by then, NaN coordinates are cached and returned.
                var watcher = new GeoCoordinateWatcher();
                // Do not suppress prompt, and wait 2 seconds for initialization
                watcher.TryStart(true, TimeSpan.FromMilliseconds(2000));

                var coord = watcher.Position.Location;
                _deviceLocation = new Location(coord.Latitude, coord.Longitude);

                return _deviceLocation;
            }
            catch (Exception e)
            {
                LoggerHelper.Error("Failed to get device ip " + e, nameof(GetDeviceLocation));
            }

            return _deviceLocation;
        }

        /// <summary>
        /// GeoJSON stores positions as [longitude, latitude], so every branch swaps indices 1 and 0
        /// when building a Location. An unrecognised Type returns an empty list; only a null
        /// geoJson gets a pushpin at defaultLocation.
        /// </summary>
        public static List<object> CreateShapeByType(Geojson geoJson, Location defaultLocation)
        {
            var result = new List<object>();

            switch (geoJson?.Type)
            {
                case "Polygon":
                    {
                        // Only the first ring, the outer boundary, is drawn; any rings after it
                        // are ignored.
                        var multiPolygon = geoJson.Coordinates as List<List<List<double>>>;

                        var locationCollection = new LocationCollection();

                        locationCollection.AddRange(multiPolygon?[0]?.Select(loc => new Location(loc[1], loc[0])));

                        result.Add(CreatePolygonWithoutStroke(locationCollection));

                        break;
                    }

                case "MultiPolygon":
                    {
                        // The rings of each polygon are concatenated into one point list, and one
                        // shape is produced per polygon.
                        var multiPolygon = geoJson.Coordinates as List<List<List<List<double>>>>;

                        foreach (var oldPolygon in multiPolygon)
                        {
                            var polygon = new LocationCollection();
                            foreach (var locations in oldPolygon)
                            {
                                polygon.AddRange(locations.Select(p => new Location(p[1], p[0])));
                            }

                            result.Add(CreatePolygonWithoutStroke(polygon));
                        }

                        break;
                    }

                case "LineString":
                    {
                        var locationList = geoJson.Coordinates as List<List<double>>;

                        var locationCollection = new LocationCollection();

                        locationCollection.AddRange(locationList?.Select(loc => new Location(loc[1], loc[0])));

                        result.Add(CreatePolyline(locationCollection));

                        break;
                    }

                case "Point":
                    {
                        var locationList = geoJson.Coordinates as List<double>;

                        // A Point's coordinates are a single [longitude, latitude] pair.
                        var locationCollection = new LocationCollection{ new Location(locationList[1], locationList[0]) };

                        result.Add(CreatePushpin(locationCollection));

                        break;
                    }
            }

            // If empty create location by default
            if (geoJson == null)
            {
                result.Add(CreatePushpin(new LocationCollection{ defaultLocation }));
            }

            return result;
        }

        public static async Task<PolygonDetails> GetPolygonDetails(string address, string osmId = null)
        {
            // Records the address as the last search before the lookup, so it is stored even when
            // nothing is found.
            PhotonAutocompleteFilteringBehavior.SetLastSearch(address);

            var geocoding = await nominatimProxy.GetGeocoding(address, osmId);

            // Nothing found yields null rather than empty details.
            if (geocoding == null)
                return null;

            // When the result carries no GeoJSON, a pushpin at the result's latitude and longitude
            // is drawn instead.
            var mapObjects = CreateShapeByType(geocoding.Geojson, new Location(geocoding.Latitude, geocoding.Longitude));

            return new PolygonDetails
            {
                ShapeObject = mapObjects,
                GeoBounds = new LocationRect(
                    new Location(geocoding.Boundingbox[0], geocoding.Boundingbox[2]),
                    new Location(geocoding.Boundingbox[1], geocoding.Boundingbox[3])
                    ),
            };
        }
    }
}
