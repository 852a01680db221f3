/*
 * A named mission list with a description: missions by id and as MissionType objects, a separate
 * pair of ordered-mission id and OrderedMissionType collections, an optional OrderTypeEnum, an
 * acknowledge flag, tags and the shared audit fields. Nothing in this contract keeps the plain and
 * ordered collections in step.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IMissionListType
    {
        Object Id { get; set; }
        ICollection<Object> MissionIds { get; set; }
        ICollection<MissionType> Missions { get; set; }
        ICollection<Object> OrderedMissionIds { get; set; }
        ICollection<OrderedMissionType> OrderedMissions { get; set; }
        String Name { get; set; }
        String Description { get; set; }
        OrderTypeEnum? Order { get; set; }
        Boolean? Acknowledge { get; set; }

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

        ICollection<String> Tags { get; set; }
    }
}
