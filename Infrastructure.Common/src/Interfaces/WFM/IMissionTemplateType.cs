/*
 * A mission template: name, description, nullable flags for start-time, geo and checklist
 * constraints, an optional Activity, and the shared creation, update and deletion times and
 * actors, OrgId and IsDeleted.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IMissionTemplateType
    {
        Object Id { get; set; }
        String Name { get; set; }
        String Description { get; set; }
        Boolean? StartTimeConstraint { get; set; }
        Boolean? GeoConstraint { get; set; }
        Boolean? ChecklistConstraint { get; set; }
        Activity? Activity { get; set; }

        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        DateTimeOffset? DeletedAt { get; set; }
        Int32? OrgId { get; set; }
        String CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        String UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        String DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        Boolean? IsDeleted { get; set; }
    }
}
