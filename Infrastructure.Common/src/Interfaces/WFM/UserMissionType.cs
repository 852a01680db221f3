/*
 * Tracks one user's assignment to one mission, holding the user and the mission as raw ids plus
 * typed objects. It also carries a MissionStatus enum, checklist progress, a location result, a
 * start/end window, and a link to a mission assignment, followed by submitter and audit fields.
 * user_mission_statuses keeps a list of UserMissionStatusesType entries, each with a string
 * status, beside the single MissionStatus value.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserMissionType : IUserMissionType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }
        public WfmUserType User { get; set; }

        [JsonProperty("mission_id")]
        public object MissionId { get; set; }
        public MissionType Mission { get; set; }

        [JsonProperty("mission_status")]
        public MissionStatus? MissionStatus { get; set; }

        [JsonProperty("checklist_progress_value")]
        public int? ChecklistProgressValue { get; set; }

        [JsonProperty("location_result")]
        public LocationResultEnum? LocationResult { get; set; }
        public object StartTime { get; set; }
        public object EndTime { get; set; }

        [JsonProperty("mission_assignment_id")]
        public object MissionAssignmentId { get; set; }

        /// <summary>
        /// Unlike User and Mission, this typed link has a JsonProperty, so its JSON key is
        /// mission_assignment rather than MissionAssignment.
        /// </summary>
        [JsonProperty("mission_assignment")]
        public MissionAssignmentType MissionAssignment { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }

        public string SubmittedBy { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public string DeletedBy { get; set; }
        public WfmUserType DeletedUser { get; set; }
        public bool? IsDeleted { get; set; }

        /// <summary>
        /// Each entry here stores its status as a string, so reading it back as MissionStatus needs
        /// a conversion.
        /// </summary>
        [JsonProperty("user_mission_statuses")]
        public ICollection<UserMissionStatusesType> UserMissionStatuses { get; set; }
    }
}
