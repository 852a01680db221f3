/*
 * One history entry for a user's configuration, holding only the user and organisation ids, the
 * creation time and the creator, not the settings themselves.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class LwUserConfigHistoryType : ILwUserConfigHistoryType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
    }
}
