/*
 * Reads a named resource whose Resources dictionary maps each string key to a list of strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class ResourceResponse
    {
        [JsonProperty("_id")]
        public string Id { get; set; }

        public string Name { get; set; }

        public Dictionary<string, List<string>> Resources { get; set; }
    }
}
