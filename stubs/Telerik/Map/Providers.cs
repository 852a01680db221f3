// Stand-in for Telerik UI for WPF, written for this project: map providers (tiled sources that turn a
// tile position into an image URL) for the archive OSM server, OpenStreetMap, Bing and ArcGIS.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Telerik.Windows.Controls.Map
{
    /// <summary>A provider command (a map mode the user may switch to).</summary>
    public class MapCommand
    {
        public MapCommand(object commandParameter, string text)
        {
            CommandParameter = commandParameter;
            Text = text;
        }

        public object CommandParameter { get; }

        public string Text { get; }

        public bool IsAllowed { get; set; } = true;
    }

    public abstract class MapProviderBase
    {
        public ObservableCollection<MapCommand> Commands { get; } = new ObservableCollection<MapCommand>();

        /// <summary>
        /// Not read anywhere in this stub, so no tile is ever cached; in Telerik it turns on tile
        /// caching.
        /// </summary>
        public bool IsTileCachingEnabled { get; set; }

        public virtual ISpatialReference SpatialReference => new MercatorProjection();

        public virtual void Initialize()
        {
        }
    }

    public class TiledProvider : MapProviderBase
    {
        public Dictionary<string, TiledMapSource> MapSources { get; } = new Dictionary<string, TiledMapSource>();

        /// <summary>The source the map draws: the one picked by the provider's mode, or the first.</summary>
        public virtual TiledMapSource CurrentSource => MapSources.Values.FirstOrDefault();

        public override void Initialize()
        {
            foreach (var source in MapSources.Values)
            {
                source.Initialize();
            }
        }
    }

    public abstract class TiledMapSource
    {
        /// <summary>Tile levels count from the 256-pixel world, so tile level = zoom level + 8.</summary>
        private const int TileLevelOffset = 8;

        /// <summary>
        /// tileWidth and tileHeight are ignored in this stub; Telerik's source keeps them as its
        /// tile size.
        /// </summary>
        protected TiledMapSource(int minZoomLevel, int maxZoomLevel, int tileWidth, int tileHeight)
        {
            MinZoomLevel = minZoomLevel;
            MaxZoomLevel = maxZoomLevel;
        }

        public string UniqueId { get; protected set; } = Guid.NewGuid().ToString();

        public int MinZoomLevel { get; }

        public int MaxZoomLevel { get; }

        public event EventHandler InitializeCompleted;

        public virtual void Initialize() => RaiseInitializeCompleted();

        protected void RaiseInitializeCompleted()
        {
            InitializeCompleted?.Invoke(this, EventArgs.Empty);
        }

        protected int ConvertTileToZoomLevel(int tileLevel) => tileLevel - TileLevelOffset;

        protected abstract Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY);

        internal Uri GetTileUri(int zoomLevel, int x, int y) => GetTile(zoomLevel + TileLevelOffset, x, y);
    }

    /// <summary>A tile source over a URL pattern with {z}, {x}, {y}, {quadkey} and {subdomain}.</summary>
    internal class UrlTileSource : TiledMapSource
    {
        private readonly string pattern;
        private readonly string[] subdomains;
        private int next;

        public UrlTileSource(string uniqueId, string pattern, params string[] subdomains) : base(1, 19, 256, 256)
        {
            UniqueId = uniqueId;
            this.pattern = pattern;
            this.subdomains = subdomains.Length == 0 ? new[] { string.Empty } : subdomains;
        }

        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            var zoom = ConvertTileToZoomLevel(tileLevel);
            var quadKey = new StringBuilder();
            for (var i = zoom; i > 0; i--)
            {
                var mask = 1 << (i - 1);
                quadKey.Append((char)('0' + ((tilePositionX & mask) != 0 ? 1 : 0) + ((tilePositionY & mask) != 0 ? 2 : 0)));
            }

            next = (next + 1) % subdomains.Length;
            return new Uri(pattern
                .Replace("{z}", zoom.ToString(CultureInfo.InvariantCulture))
                .Replace("{x}", tilePositionX.ToString(CultureInfo.InvariantCulture))
                .Replace("{y}", tilePositionY.ToString(CultureInfo.InvariantCulture))
                .Replace("{quadkey}", quadKey.ToString())
                .Replace("{subdomain}", subdomains[next]));
        }
    }

    public enum OpenStreetMapLayer
    {
        Standard,
        Cycle,
        Transport,
        Humanitarian,
    }

    public class OpenStreetMapProvider : TiledProvider
    {
        public OpenStreetMapProvider()
        {
            MapSources.Add(nameof(OpenStreetMapLayer.Standard), new UrlTileSource(nameof(OpenStreetMapLayer.Standard), "https://tile.openstreetmap.org/{z}/{x}/{y}.png"));
            foreach (var layer in Enum.GetNames(typeof(OpenStreetMapLayer)))
            {
                Commands.Add(new MapCommand("OpenStreetMap" + layer + "Source", layer));
            }
        }

        /// <summary>
        /// Ignored in this stub: only the Standard source exists, so every layer shows standard
        /// tiles, whereas Telerik switches the source by layer.
        /// </summary>
        public OpenStreetMapLayer Layer { get; set; }

        /// <summary>
        /// Not sent with tile requests in this stub; Telerik uses it as the User-Agent for
        /// standard-mode requests.
        /// </summary>
        public string StandardModeUserAgent { get; set; }
    }

    public enum MapMode
    {
        Road,
        Aerial,
        AerialWithLabels,
        BirdsEye,
    }

    public class BingRestMapProvider : TiledProvider
    {
        public BingRestMapProvider()
        {
            MapSources.Add(nameof(MapMode.Road), new UrlTileSource(nameof(MapMode.Road), "http://ecn.t{subdomain}.tiles.virtualearth.net/tiles/r{quadkey}.jpeg?g=1", "0", "1", "2", "3"));
            MapSources.Add(nameof(MapMode.Aerial), new UrlTileSource(nameof(MapMode.Aerial), "http://ecn.t{subdomain}.tiles.virtualearth.net/tiles/a{quadkey}.jpeg?g=1", "0", "1", "2", "3"));
            foreach (var mode in Enum.GetNames(typeof(MapMode)))
            {
                Commands.Add(new MapCommand("Bing" + mode, mode));
            }
        }

        /// <summary>
        /// Ignored in this stub, which uses fixed tile URLs; Telerik needs this Bing key to request
        /// imagery.
        /// </summary>
        public string ApplicationId { get; set; }

        public MapMode Mode { get; set; }

        public override TiledMapSource CurrentSource =>
            MapSources.TryGetValue(Mode == MapMode.Road ? nameof(MapMode.Road) : nameof(MapMode.Aerial), out var source) ? source : base.CurrentSource;
    }

    public enum ArcGisMapMode
    {
        Map,
        Physical,
        TerrainBase,
        ShadedRelief,
        Topographic,
    }

    public class ArcGisMapProvider : TiledProvider
    {
        public ArcGisMapProvider()
        {
            MapSources.Add(nameof(ArcGisMapMode.Map), new UrlTileSource(nameof(ArcGisMapMode.Map), "https://services.arcgisonline.com/ArcGIS/rest/services/World_Street_Map/MapServer/tile/{z}/{y}/{x}"));
            foreach (var mode in Enum.GetNames(typeof(ArcGisMapMode)))
            {
                Commands.Add(new MapCommand("ArcGis" + mode, mode));
            }
        }

        /// <summary>
        /// Ignored in this stub: only the Map source exists, whereas Telerik picks the source by
        /// mode.
        /// </summary>
        public ArcGisMapMode Mode { get; set; }
    }
}
