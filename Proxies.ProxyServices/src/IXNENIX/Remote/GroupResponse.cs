/*
 * Group record read from the server. Its id and site ids are strings. The optional fields are
 * nullable, so a missing or null value stays null instead of becoming 0.
 */
using Newtonsoft.Json;
using IprsHandler;
using System;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    public class GroupResponse   
    {
        [JsonProperty("_id")]
        public string Id { get; set; }
        [JsonProperty("organization_id")]
        public int OrganizationId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Has no attribute, so it is matched by name and read into GroupType.
        /// </summary>
        public GroupType Type { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Read from "client_is_muted". Null means the server sent no value, which is distinct from
        /// 0.
        /// </summary>
        [JsonProperty("client_is_muted")]
        public int? ClientIsMicMuted { get; set; }
        [JsonProperty("expiry_date")]
        public DateTime? ExpiryDate { get; set; }
        [JsonProperty("admin_group_type")]
        public int? AdminGroupType { get; set; }
        [JsonProperty("admin_state")]
        public int? AdminState{ get; set; }
        [JsonProperty("primary_site_id")]
        public string PrimarySiteId{ get; set; }
        [JsonProperty("secondary_site_id")]
        public string SecondarySiteId { get; set; }
        [JsonProperty("current_site_id")]
        public string CurrentSiteId { get; set; }
        [JsonProperty("etag")]
        public string Etag { get; set; }
    }
}
