/*
 * Upload response whose JSON "file" array deserializes into MapLayerDetails entries.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Proxies.ProxyServices.Archive
{
    public class UploadMapLayerResponse
    {
        [JsonProperty("file")]
        public List<MapLayerDetails> MapLayers { get; set; }
    }
}
