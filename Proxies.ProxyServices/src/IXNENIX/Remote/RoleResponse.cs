/*
 * Reads a role with its organization node, name, record protection and list of PermissionResponse
 * entries. Id is an unsigned 64-bit value, the same type as the AdminRoleId sent in subscriber
 * requests.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class RoleResponse
    {
        [JsonProperty("_id")]
        public ulong Id { get; set; }

        [JsonProperty("orgNodeId")]
        public int OrganizationId { get; set; }

        public string Name { get; set; }

        public string RecordProtection { get; set; }

        public List<PermissionResponse> Permissions { get; set; }
    }
}
