/*
 * Reads a site record holding its host, control and audio ports, state, type, the Server1, Server2
 * and ActiveServer strings, and a switch command string.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class SiteResponse
    {
        /// <summary>
        /// When serialized, a null Id is left out of the JSON.
        /// </summary>
        [JsonProperty("_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        public string Name { get; set; }

        public int Type { get; set; }

        public string Host { get; set; }

        public int ControlPort { get; set; }

        public int AudioPort { get; set; }

        public int State { get; set; }

        public string Server1 { get; set; }

        public string Server2 { get; set; }

        public string ActiveServer { get; set; }

        public string SwitchCommand { get; set; }
    }
}
