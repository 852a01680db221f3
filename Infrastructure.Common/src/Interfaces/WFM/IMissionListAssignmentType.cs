/*
 * A stored mission-list assignment: users by id and WfmUserType, the mission list by id and as a
 * MissionListType, an all-day flag, start and end times and a StoredRecurrenceRuleMissionListType
 * rule, plus the shared audit fields. Unlike the output type it carries no location, QR or NFC
 * lists.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IMissionListAssignmentType
    {
        Object Id { get; set; }
        ICollection<String> UserId { get; set; }
        ICollection<WfmUserType> Users { get; set; }
        Object MissionListId { get; set; }
        MissionListType MissionList { get; set; }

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
        Boolean? IsAllDay { get; set; }
        Object StartTime { get; set; }
        Object EndTime { get; set; }
        StoredRecurrenceRuleMissionListType StoredRecurrenceRule { get; set; }

    }
}
