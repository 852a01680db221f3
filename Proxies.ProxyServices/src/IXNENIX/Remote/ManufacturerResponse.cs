/*
 * Manufacturer record: a numeric id from "_id" and a name.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    
    internal class ManufacturerResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
