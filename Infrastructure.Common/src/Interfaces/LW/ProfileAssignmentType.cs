/*
 * Links one lone-worker user to one profile within an organization. It carries both the raw keys
 * (UserId, ProfileId) and the nested User and Profile objects, and the nested ones stay null when
 * the source omits them.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
    public class ProfileAssignmentType : IProfileAssignmentType
    {        
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        public LoneWorkerUserType User { get; set; }
        [JsonProperty("profile_id")]
        public object ProfileId { get; set; }
        public ProfileType Profile { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
    }
}
