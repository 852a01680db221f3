/*
 * Assigns one mission to a set of users. The user_id field holds the raw user ids and Users the
 * typed users, while mission_id and Mission do the same for the mission. It also carries priority,
 * a start/end window, reminder times, snooze and all-day flags, locations, QR and NFC code lists,
 * and audit fields. StoredRecurrenceRule holds a recurrence pattern whose exception occurrences
 * each pair a date with a MissionAssignmentOutputType.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionAssignmentType : IMissionAssignmentType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }

        [JsonProperty("user_id")]
        public ICollection<string> UserId { get; set; }
        public ICollection<WfmUserType> Users { get; set; }

        [JsonProperty("mission_id")]
        public object MissionId { get; set; }
        public MissionType Mission { get; set; }
        public OneToTenPriority? Priority { get; set; }
        public object StartTime { get; set; }
        public object EndTime { get; set; }
        public object StartReminderTime { get; set; }
        public object EndReminderTime { get; set; }
        public bool? IsSnooze { get; set; }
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

        /// <summary>
        /// Typed as LocationType here, whereas MissionAssignmentOutputType uses LocationOutputPair
        /// for the same field.
        /// </summary>
        public ICollection<LocationType> LocationCollection { get; set; }

        [JsonProperty("PR_QRCodecollection")]
        public ICollection<string> PrQrCodecollection { get; set; }
        public ICollection<string> NfcCollection { get; set; }
        public StoredRecurrenceRuleType StoredRecurrenceRule { get; set; }
        public bool? IsAllDay { get; set; }
    }
}
