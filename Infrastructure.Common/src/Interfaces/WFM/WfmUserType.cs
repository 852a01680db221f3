/*
 * Represents a user as exchanged in JSON, and is reused wherever another type embeds a created,
 * updated, deleted, approving or owning user. It holds names, role and country ids with their
 * display values, organisation and subscriber ids, online state, SMS, email and call flags, phone
 * and carrier details, profile settings, audit fields and a group count. AssignedDispatchers nests
 * further users of this same type, so the data may form a graph that serializes only as deep as it
 * is filled.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class WfmUserType:IWfmUserType
    {
        /// <summary>
        /// Id is a string here, whereas the documents that embed users type their own _id as
        /// object.
        /// </summary>
        [JsonProperty("_id")]
        public string Id { get; set; }
        [JsonProperty("first_name")]
        public string FirstName { get; set; }
        [JsonProperty("last_name")]
        public string LastName { get; set; }
        [JsonProperty("full_name")]
        public string FullName { get; set; }
        /// <summary>
        /// The password goes out with every serialization of this type, since no attribute excludes
        /// it.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("role_id")]
        public string RoleId { get; set; }
        public string Role { get; set; }
        [JsonProperty("country_id")]
        public string CountryId { get; set; }
        public string Country { get; set; }
        [JsonProperty("country_code")]
        public string CountryCode { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        [JsonProperty("is_online")]
        public bool? IsOnline { get; set; }
        [JsonProperty("org_name")]
        public string OrgName { get; set; }
        [JsonProperty("is_sms_enabled")]
        public bool? IsSmsEnabled { get; set; }
        [JsonProperty("is_email_enabled")]
        public bool? IsEmailEnabled { get; set; }
        [JsonProperty("is_call_enabled")]
        public bool? IsCallEnabled { get; set; }
        [JsonProperty("country_iso")]
        public string CountryIso { get; set; }
        [JsonProperty("carrier_info")]
        public string CarrierInfo { get; set; }
        [JsonProperty("carrier_name")]
        public string CarrierName { get; set; }
        [JsonProperty("home_screen")]
        public string HomeScreen { get; set; }
        [JsonProperty("personal_phone")]
        public string PersonalPhone { get; set; }
        public string Email { get; set; }
        [JsonProperty("job_occupation")]
        public string JobOccupation { get; set; }
        [JsonProperty("full_phone_number")]
        public string FullPhoneNumber { get; set; }
        /// <summary>
        /// These force fields are strings, not booleans, unlike the is_* flags above.
        /// </summary>
        [JsonProperty("force_global_picture")]
        public string ForceGlobalPicture { get; set; }
        [JsonProperty("force_password")]
        public string ForcePassword { get; set; }
        [JsonProperty("picture")]
        public string Picture { get; set; }
        [JsonProperty("created_by")]
        public string CreatedBy { get; set; }
        [JsonProperty("created_at")]
        public DateTimeOffset? CreatedAt { get; set; }
        [JsonProperty("updated_by")]
        public string UpdatedBy { get; set; }
        [JsonProperty("updated_at")]
        public DateTimeOffset? UpdatedAt { get; set; }
        [JsonProperty("is_deleted")]
        public bool? IsDeleted { get; set; }
        public string Activity { get; set; }
        public string Status { get; set; }
        [JsonProperty("group_count")]
        public long? GroupCount { get; set; }
        [JsonProperty("subscriber_id")]
        public string SubscriberId { get; set; }
        /// <summary>
        /// Null and empty differ here: an absent key leaves null, while an empty JSON array gives
        /// an empty collection.
        /// </summary>
        [JsonProperty("assigned_dispatchers")]
        public ICollection<WfmUserType> AssignedDispatchers { get; set; }
    }
}
