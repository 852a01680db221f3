/*
 * Tracking state for one user within an organisation, bound from JSON by snake-case keys.
 * IsTracking is nullable, so an absent key stays distinct from false.
 */
using Newtonsoft.Json;
using System;

namespace Infrastructure.Common.Interfaces.LW
{
    public class LwTrackingType : ILwTrackingType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }

        [JsonProperty("is_tracking")]
        public bool? IsTracking { get; set; }
    }
}
