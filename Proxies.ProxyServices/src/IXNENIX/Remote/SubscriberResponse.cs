/*
 * Reads a subscriber record: identity, organization, mute and admin state, permission mask, group
 * and site ids, names, contact data, nested runtime and license objects, role, and error and
 * exception text. The lower-case properties at the end describe the subscriber as a contact.
 * UpdatePersonalContactsRequest also serializes this class, so its attributes govern both reading
 * and writing.
 */
using Newtonsoft.Json;
using System;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class SubscriberResponse
    {
        [JsonProperty("_id")]
        public string Id { get; set; }

        public string Name { get; set; }

        [JsonProperty("organization_id")]
        public int OrganizationId { get; set; }

        /// <summary>
        /// Read from client_is_muted, and null when that key is absent or null.
        /// </summary>
        [JsonProperty("client_is_muted")]
        public int? ClientIsMicMuted { get; set; }

        [JsonProperty("admin_state")]
        public int AdminState { get; set; }

        [JsonProperty("permissions_mask")]
        public int PermissionsMask { get; set; }

        [JsonProperty("default_group_id")]
        public long? DefaultGroupId { get; set; }

        [JsonProperty("primary_site_id")]
        public string PrimarySiteId { get; set; }

        [JsonProperty("secondary_site_id")]
        public string SecondarySiteId { get; set; }

        [JsonProperty("admin_user_type")]
        public int? AdminUserType { get; set; }

        [JsonProperty("billing_program_id")]
        public int BillingProgramId { get; set; }

        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }

        /// <summary>
        /// Password has no attribute, so it maps by its own name.
        /// </summary>
        public string Password { get; set; }

        [JsonProperty("official_first_name")]
        public string OfficialFirstName { get; set; }

        [JsonProperty("official_middle_name")]
        public string OfficialMiddleName { get; set; }

        [JsonProperty("official_last_name")]
        public string OfficialLastName { get; set; }

        /// <summary>
        /// Nullable, so a missing creation_time stays null instead of DateTime.MinValue.
        /// </summary>
        [JsonProperty("creation_time")]
        public DateTime? CreationTime { get; set; }

        public string Expansion { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        [JsonProperty("sip")]
        public string Sip { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("runtime")]
        public RuntimeResponse Runtime { get; set; }

        [JsonProperty("license")]
        public LicenseTemplateResponse License { get; set; }

        [JsonProperty("adminrole_id")]
        public ulong? AdminRoleId { get; set; }

        /// <summary>
        /// Error and Exception are read from the same object as the record fields, and each stays
        /// null when its key is absent.
        /// </summary>
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("exception")]
        public string Exception { get; set; }

        /// <summary>
        /// ownerUserId and contactUserId use their own lower-case names as JSON keys and are
        /// written even when null.
        /// </summary>
        public string ownerUserId { get; set; }

        public string contactUserId { get; set; }

        /// <summary>
        /// When serialized, these four are left out at their defaults: a null categoryId, a
        /// contactIdentifierType of 0, and false for the two flags. So a false inContactList is
        /// never written.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? categoryId { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int contactIdentifierType { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool inContactList { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool isNickname { get; set; }
    }
}
