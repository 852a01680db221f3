/*
 * Request body for adding a role, written as JSON with the keys orgNodeId and name.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class AddRoleRequest
    {
        [JsonProperty("orgNodeId")]
        public string OrganizationId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
