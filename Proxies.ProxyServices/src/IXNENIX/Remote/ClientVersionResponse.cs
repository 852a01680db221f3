/*
 * Server record of a client software version that repeats the request fields and adds an "_id" key
 * and a deprecation flag.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class ClientVersionResponse 
    {
        [JsonProperty("_id")]
        public int Id { get; set; }
        public int ClientSoftwareCategoryId { get; set; }
        public string Version { get; set; }
        public string LocalFilePath { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// An int rather than a bool, so it holds the number sent under "deprecated_flag".
        /// </summary>
        [JsonProperty("deprecated_flag")]
        public int DeprecatedFlag { get; set; }
    }
}
