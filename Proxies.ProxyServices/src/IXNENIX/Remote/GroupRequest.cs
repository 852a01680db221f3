/*
 * Body describing a group, with every key named explicitly by attribute, so the property names do
 * not affect the JSON.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{    internal class GroupRequest
    {
        [Newtonsoft.Json.JsonProperty("organization")]
        public int Organization { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("type")]
        public int Type { get; set; }
        [Newtonsoft.Json.JsonProperty("site")]
        public string Site { get; set; }
        [Newtonsoft.Json.JsonProperty("subscribers")]
        public string[] Subscribers { get; set; }
        /// <summary>
        /// Written as "mutedSubscribers" and holds ints, while Subscribers holds strings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mutedSubscribers")]
        public int[] MicMutedSubscribers { get; set; }
        /// <summary>
        /// Nullable. Under default settings a null is still written as "expiry_date": null instead
        /// of being left out.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("expiry_date")]
        public System.DateTime? ExpiryDate { get; set; }
    }
}
