/*
 * Assigns a mission list to users by pairing raw user_id and missionList_id values with typed
 * Users and MissionList. It also carries an all-day flag, a start/end window and audit fields.
 * StoredRecurrenceRule holds a pattern whose exceptions each carry a
 * MissionListAssignmentOutputType. Unlike MissionAssignmentType, it has no priority, reminder,
 * snooze, location, QR or NFC fields of its own.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionListAssignmentType : IMissionListAssignmentType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }

        [JsonProperty("user_id")]
        public ICollection<string> UserId { get; set; }
        public ICollection<WfmUserType> Users { get; set; }

        [JsonProperty("missionList_id")]
        public object MissionListId { get; set; }
        public MissionListType MissionList { get; set; }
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
        public bool? IsAllDay { get; set; }
        public object StartTime { get; set; }
        public object EndTime { get; set; }
        public StoredRecurrenceRuleMissionListType StoredRecurrenceRule { get; set; }
    }
}
