/*
 * Request body changing a subscriber's name, password, admin role, license and primary and
 * secondary site. No property ignores defaults, so every key is written: unset ulong ids go out as
 * 0 and unset references as null. The site ids are ulong here but strings in SubscriberResponse.
 */
using Newtonsoft.Json;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class UpdateSubscriberNameRequest
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("adminrole_id")]
        public ulong AdminRoleId { get; set; }

        [JsonProperty("license")]
        public LicensePermissionRequest LicensePermission { get; set; }

        [JsonProperty("primary_site_id")]
        public ulong PrimarySiteId { get; set; }

        [JsonProperty("secondary_site_id")]
        public ulong SecondarySiteId { get; set; }

    }

}
