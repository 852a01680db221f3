/*
 * Holds one layer identifier read from the JSON "id" field.
 */
using Newtonsoft.Json;


namespace Proxies.ProxyServices.Archive
{
    public class  GetLayerIdsResponse
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
