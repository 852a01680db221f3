/*
 * Reads a reseller record: the fields of ResellerRequest plus an id read from _id, support role,
 * admin suffix, level and organization count.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class ResellerResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }
        
        public string Name { get; set; }

        public string Address { get; set; }
        
        public string PortalUri { get; set; }

        public string NotificationsTarget { get; set; }

        public string SupportRole { get; set; }

        public string AdminSuffix { get; set; }

        public int? ParentReseller { get; set; }

        public string CrmId { get; set; }

        public int Level { get; set; }

        public int OrganizationCount { get; set; }

        public string Site { get; set; }

        /// <summary>
        /// Each child is another ResellerResponse, so the type forms a tree whose depth is set by
        /// the JSON. Children stays null when the key is absent.
        /// </summary>
        public List<ResellerResponse> Children { get; set; }
    }
}
