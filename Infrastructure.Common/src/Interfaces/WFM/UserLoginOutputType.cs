/*
 * Holds the fields of a login result: status, token, user and org ids, admin flags and device
 * name. Nullable booleans and the nullable int keep a missing field apart from false or zero.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserLoginOutputType : IUserLoginOutputType
    {
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("token")]
        public string Token { get; set; }
        /// <summary>
        /// The JSON keys here mix camelCase and snake_case, so each attribute name must match the
        /// sent key exactly.
        /// </summary>
        [JsonProperty("isAdmin")]
        public bool? IsAdmin { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        [JsonProperty("orgsList")]
        public object OrgsList { get; set; }
        [JsonProperty("user_type")]
        public string UserType { get; set; }
        [JsonProperty("orgAdmin")]
        public bool? OrgAdmin { get; set; }
        [JsonProperty("device_full_name")]
        public string DeviceFullName { get; set; }
        [JsonProperty("isUpdateRequired")]
        public bool? IsUpdateRequired { get; set; }
    }
}
