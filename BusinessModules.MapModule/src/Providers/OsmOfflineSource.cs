/*
 * Builds tile addresses for levels 1 to 18 of 256 by 256 pixel tiles from
 * MapProviderFactory.MapServerUrlFormat, so that format must be set before tiles are requested.
 */
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Controls;
using System;
using System.Net.Http;
using System.Globalization;

namespace BusinessModules.MapModule.Providers
{
    public class OsmOfflineSource : TiledMapSource
    {
        public OsmOfflineSource() : base(1, 18, 256, 256)
        {
        }

        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            // The base class maps the tile level to the zoom number used in the address.
            var zoomLevel = ConvertTileToZoomLevel(tileLevel);
            // Invariant culture keeps the numbers as plain ASCII digits whatever the user's
            // locale.
            return new Uri((MapProviderFactory.MapServerUrlFormat)
                    .Replace("{z}", zoomLevel.ToString(CultureInfo.InvariantCulture))
                    .Replace("{x}", tilePositionX.ToString(CultureInfo.InvariantCulture))
                    .Replace("{y}", tilePositionY.ToString(CultureInfo.InvariantCulture)));
        }

     

        /// <summary>
        /// No setup work is done, so completion is signalled at once.
        /// </summary>
        public override void Initialize()
        {
            this.RaiseInitializeCompleted();
        }

    }
}
