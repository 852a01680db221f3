/*
 * Holds one lone-worker user record as read from JSON. JsonProperty maps snake_case keys such as
 * user_id and FCM_token onto the properties, and properties without the attribute bind by their
 * own name. Every value type is nullable, so a missing key leaves null rather than zero or false.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class LoneWorkerUserType : ILoneWorkerUserType
    {
        /// <summary>
        /// Typed object, so whatever JSON token the source sends for _id is kept without
        /// conversion.
        /// </summary>
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public string Name { get; set; }
        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }
        [JsonProperty("current_token")]
        public string CurrentToken { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        public string UpdatedBy { get; set; }
        public string DeletedBy { get; set; }
        public bool? IsDeleted { get; set; }
        [JsonProperty("device_full_name")]
        public string DeviceFullName { get; set; }
        [JsonProperty("FCM_token")]
        public string FcmToken { get; set; }
        [JsonProperty("logout_date")]
        public object LogoutDate { get; set; }
    }
}
