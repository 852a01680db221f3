/*
 * Embedded in LeaveType as RequestTypeDetails; Id stays object so any _id shape binds, and every
 * other field is nullable.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Leave request category, soft-deletable per organization.
    /// </summary>
    public class RequestType : IRequestType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        public string Name { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Null means the flag was not sent, which differs from false.
        /// </summary>
        public bool? IsDeleted { get; set; }
    }
}
