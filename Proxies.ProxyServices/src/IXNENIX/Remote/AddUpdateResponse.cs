/*
 * Reads the result of an add or update call, mapping the keys i_contact_id and i_name onto Id and
 * Name.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class AddUpdateResponse
    {
        [JsonProperty("i_contact_id")]
        public int Id { get; set; }

        [JsonProperty("i_name")]
        public string Name { get; set; }
    }
}
