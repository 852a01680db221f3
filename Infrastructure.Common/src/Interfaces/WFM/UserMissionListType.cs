/*
 * Tracks one user's run of a mission list. It holds the user and the list as raw ids plus typed
 * objects, the user missions and missions it covers, progress and performance values, a start/end
 * window, the submitter, and created, updated and deleted audit fields.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserMissionListType : IUserMissionListType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }


        [JsonProperty("user_id")]
        public string UserId { get; set; }
        public WfmUserType User { get; set; }


        [JsonProperty("missionList_id")]
        public object MissionListId { get; set; }
        public MissionListType MissionList { get; set; }

        /// <summary>
        /// Raw ids under user_mission_ids, while UserMissions holds typed entries under
        /// user_missions, and these two collections are set separately.
        /// </summary>
        [JsonProperty("user_mission_ids")]
        public ICollection<object> UserMissionIds { get; set; }


        [JsonProperty("user_missions")]
        public ICollection<UserMissionType> UserMissions { get; set; }

        /// <summary>
        /// Unlike UserMissions, Missions has no JsonProperty, so its JSON key is Missions.
        /// </summary>
        [JsonProperty("mission_ids")]
        public ICollection<object> MissionIds { get; set; }
        public ICollection<MissionType> Missions { get; set; }

        /// <summary>
        /// progress_value and performance_value are nullable int, so null means absent rather than
        /// zero.
        /// </summary>
        [JsonProperty("progress_value")]
        public int? ProgressValue { get; set; }
        public object StartTime { get; set; }
        public object EndTime { get; set; }

        [JsonProperty("performance_value")]
        public int? PerformanceValue { get; set; }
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
    }
}
