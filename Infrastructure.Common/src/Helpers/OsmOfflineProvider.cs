/*
 * Supplies Telerik's map with tiles from a configurable tile server. The provider registers a
 * single tiled source on a Mercator projection, and the source fills zoom, column and row into
 * MapProviderFactory's URL template.
 */
using System;
using System.Globalization;
using BusinessModules.MapModule.Providers;
using Telerik.Windows.Controls.Map;

namespace Infrastructure.Common.Helpers
{
    public class OsmOfflineProvider : TiledProvider
    {
        public OsmOfflineProvider()
        {
            var source = new OsmOfflineSource();
            MapSources.Add(source.UniqueId, source);
        }

        public override ISpatialReference SpatialReference => new MercatorProjection();
    }

    public class OsmOfflineSource : TiledMapSource
    {
        /// <summary>
        /// Zoom range 1 to 18, with 256-pixel square tiles.
        /// </summary>
        public OsmOfflineSource() : base(1, 18, 256, 256)
        {
        }

        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            var zoomLevel = ConvertTileToZoomLevel(tileLevel);

            // Invariant culture keeps the numbers free of locale-specific formatting in the URL.
            return new Uri(MapProviderFactory.MapServerUrlFormat
                .Replace("{z}", zoomLevel.ToString(CultureInfo.InvariantCulture))
                .Replace("{x}", tilePositionX.ToString(CultureInfo.InvariantCulture))
                .Replace("{y}", tilePositionY.ToString(CultureInfo.InvariantCulture)));
        }

        public override void Initialize()
        {
            // There is nothing to load, so initialization completes at once.
            RaiseInitializeCompleted();
        }
    }
}
