/*
 * Request body for a subscriber, carrying name, password, SIP, organization, contact data, site,
 * admin role and license. Most keys are snake_case, but Country has no attribute and uses its
 * property name.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class SubscriberRequest
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// A null Id is omitted when serialized, while the other null strings are written as null.
        /// </summary>
        [JsonProperty("_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("sip")]
        public string Sip { get; set; }

        [JsonProperty("organization_id")]
        public int OrganizationId { get; set; }

        [JsonProperty("official_first_name")]
        public string OfficialFirstName { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        public string Country { get; set; }

        /// <summary>
        /// Nullable, so a request can carry a null site instead of 0.
        /// </summary>
        [JsonProperty("site")]
        public int? Site { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Not nullable, so 0 is sent when no role is set.
        /// </summary>
        [JsonProperty("adminrole_id")]
        public ulong AdminRoleId { get; set; }

        [JsonProperty("license")]
        public LicensePermissionRequest LicensePermission { get; set; }
    }
}
