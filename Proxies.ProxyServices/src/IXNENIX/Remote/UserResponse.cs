/*
 * Reads a user record: identity, role, login state and retry limits, relogin delay and lock time,
 * password age and expiry settings, and three older password values. Only Id carries a
 * JsonProperty, so the other keys match by property name. The timestamps are nullable, so missing
 * times stay null, while the int counters default to 0.
 */
using Newtonsoft.Json;
using System;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class UserResponse
    {
        [JsonProperty("_id")]
        public int Id { get; set; }

        public int OrgNodeId { get; set; }

        public string Name { get; set; }

        public string Password { get; set; }

        public int AdminRoleId { get; set; }

        public int LoginState { get; set; }

        public int MaxLoginRetries { get; set; }

        public int ReloginDelaySeconds { get; set; }

        public DateTime? ReloginDisabledUntilTime { get; set; }

        public DateTime? LastLoginTimestamp { get; set; }

        public int ReloginFailuresCounter { get; set; }

        public DateTime? LastPasswordChangeTimestamp { get; set; }

        public int PasswordExpirationMode { get; set; }

        public int PasswordLifetimeDays { get; set; }

        public string OldPassword1 { get; set; }

        public string OldPassword2 { get; set; }

        public string OldPassword3 { get; set; }

        public string RecordProtection { get; set; }
    }
}
