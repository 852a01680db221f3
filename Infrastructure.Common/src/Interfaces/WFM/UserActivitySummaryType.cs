/*
 * Groups a user's daily activity summaries in one document, with user and organisation ids, the
 * optional expanded user, a last-updated token and the list of per-day entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserActivitySummaryType : IUserActivitySummaryType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public WfmUserType User { get; set; }
        [JsonProperty("last_updated")]
        public object LastUpdated { get; set; }
        public ICollection<UserActivitySummaryObjectType> Summary { get; set; }
    }
}
