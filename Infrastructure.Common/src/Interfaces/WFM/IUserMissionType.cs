/*
 * Declares the settable shape of one user-to-mission record: owner, mission, progress, location
 * outcome, timing, assignment and audit fields. Scalars are paired with optional linked objects,
 * such as UserId with User and MissionId with Mission, and nothing here makes a pair agree.
 */
using Infrastructure.Common.Interfaces;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IUserMissionType
    {
        object Id { get; set; }
        string UserId { get; set; }
        WfmUserType User { get; set; }
        object MissionId { get; set; }
        MissionType Mission { get; set; }
        /// <summary>
        /// Nullable, so null is distinct from Pending, which has the value 0.
        /// </summary>
        MissionStatus? MissionStatus { get; set; }
        int? ChecklistProgressValue { get; set; }
        LocationResultEnum? LocationResult { get; set; }
        /// <summary>
        /// StartTime and EndTime are object, so callers must check the runtime type before reading
        /// them.
        /// </summary>
        object StartTime { get; set; }
        object EndTime { get; set; }
        object MissionAssignmentId { get; set; }
        MissionAssignmentType MissionAssignment { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        DateTimeOffset? DeletedAt { get; set; }
        int? OrgId { get; set; }
        string SubmittedBy { get; set; }
        string CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        string UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        string DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        bool? IsDeleted { get; set; }
        ICollection<UserMissionStatusesType> UserMissionStatuses { get; set; }
    }
}
