/*
 * Ties a user to one mission list: user and list keys with resolved objects, user-mission and
 * mission ids beside resolved collections, nullable progress and performance values, object-typed
 * start and end times, and audit fields.
 */
using System.Collections.Generic;
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IUserMissionListType
    {
        object Id { get; set; }
        string UserId { get; set; }
        WfmUserType User { get; set; }
        object MissionListId { get; set; }
        MissionListType MissionList { get; set; }
        /// <summary>
        /// UserMissionIds and MissionIds are separate from UserMissions and Missions; nothing here
        /// keeps their counts or order matched, so code that changes one side must update the
        /// other.
        /// </summary>
        ICollection<object> UserMissionIds { get; set; }
        ICollection<UserMissionType> UserMissions { get; set; }
        ICollection<object> MissionIds { get; set; }
        ICollection<MissionType> Missions { get; set; }
        int? ProgressValue { get; set; }
        object StartTime { get; set; }
        object EndTime { get; set; }
        int? PerformanceValue { get; set; }
        System.DateTimeOffset? CreatedAt { get; set; }
        System.DateTimeOffset? UpdatedAt { get; set; }
        System.DateTimeOffset? DeletedAt { get; set; }
        int? OrgId { get; set; }
        string SubmittedBy { get; set; }
        string CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        string UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        string DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        bool? IsDeleted { get; set; }
    }
}
