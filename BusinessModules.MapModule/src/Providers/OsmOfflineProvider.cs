/*
 * Tiled map provider with a single OsmOfflineSource, registered under its unique id, and a
 * Mercator projection that is newly created on every read.
 */
using System.Net.Http;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.Providers
{
    public class OsmOfflineProvider : TiledProvider
    {
        public OsmOfflineProvider()
        {
            var osmSource = new OsmOfflineSource();
            this.MapSources.Add(osmSource.UniqueId, osmSource);
        }

        public override ISpatialReference SpatialReference
        {
            get
            {
                return new MercatorProjection();
            }
        }
    }

}
