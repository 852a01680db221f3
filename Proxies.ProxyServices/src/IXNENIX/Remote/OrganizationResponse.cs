/*
 * Organization record from the server. It adds an "_id", a key, suffixes, a level and a primary
 * site to the request fields.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class OrganizationResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Key { get; set; }
        public string SipSuffix { get; set; }
        public string RecordProtection { get; set; }
        public string Domain { get; set; }
        public string AdminSuffix { get; set; }
        public int ParentReseller { get; set; }
        public string CrmId { get; set; }
        public int Level { get; set; }
        /// <summary>
        /// An int here, while GroupResponse reads site ids as strings. Site and PrimarySiteId are
        /// kept as separate fields.
        /// </summary>
        [JsonProperty("primary_site_id")]
        public int PrimarySiteId { get; set; }
        public int Site { get; set; }
    }
}
