/*
 * Request body for updating a role, holding the organization node id as a string, the name, and a
 * list of RolePermissionRequest entries. The list can hold the single-bit subclass, whose extra
 * keys are then written as well.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class UpdateRoleRequest
    {
        [JsonProperty("orgNodeId")]
        public string OrganizationId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("permissions")]
        public List<RolePermissionRequest> Permissions { get; set; }
    }
}
