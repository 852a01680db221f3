/*
 * Describes a mission template: a name, a description, an activity kind, and three nullable flags
 * for start-time, geo and checklist constraints. These are followed by created, updated and
 * deleted audit fields and an org id.
 */
using Newtonsoft.Json;
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionTemplateType : IMissionTemplateType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so null (not sent) is different from false, and any reader of these three
        /// flags has to decide how to treat null.
        /// </summary>
        public bool? StartTimeConstraint { get; set; }
        public bool? GeoConstraint { get; set; }
        public bool? ChecklistConstraint { get; set; }
        public Activity? Activity { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }

        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public string DeletedBy { get; set; }
        public WfmUserType DeletedUser { get; set; }
        public bool? IsDeleted { get; set; }
    }
}
