/*
 * Country record read from the server: a numeric id from "_id", a name, and a "country_code"
 * string.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class CountryResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }
        public string Name { get; set; }
        [JsonProperty("country_code")]
        public string CountryCode { get; set; }
    }
}
