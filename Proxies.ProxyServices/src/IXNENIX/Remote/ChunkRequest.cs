/*
 * Request body asking for one page of an organization's records. Offset and limit select the page,
 * and the boolean flags choose which extra data the reply should include.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class ChunkRequest
    {
        [JsonProperty("organizationId")]
        public int OrganizationId { get; set; }

        [JsonProperty("offset")]
        public int Offset { get; set; }

        /// <summary>
        /// The JSON key is limit, not the property name, so a page size set here goes out as limit.
        /// </summary>
        [JsonProperty("limit")]
        public int ChunkSize { get; set; }

        [JsonProperty("phone")]
        public bool IsIncludePhoneNumber { get; set; }

        [JsonProperty("identifiers")]
        public bool IsIncludeIdentifiers { get; set; }

        [JsonProperty("runtime")]
        public bool IsIncludeRuntime { get; set; }

        [JsonProperty("license")]
        public bool IsIncludeLicense { get; set; }

        [JsonProperty("preloadIdentifiers")]
        public bool IsPreloadIdentifiers { get; set; }
    }
}
