/*
 * Holds one submitted report: its name and kind, report time, locations, priority, media, free
 * text, report result, and any QR and NFC scan details. It can link to a mission assignment, a
 * user mission, a user mission list and a daily report checklist, each as a raw id next to a typed
 * object. It also carries a report update count and audit fields.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ReportType : IReportType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }

        public string Name { get; set; }
        public string ReportsType { get; set; }

        [JsonProperty("mission_assignment_id")]
        public object MissionAssignmentId { get; set; }
        public MissionAssignmentType Missionassignment { get; set; }

        /// <summary>
        /// Typed string here, while UserMissionType.Id is object, so an id that is not a string has
        /// to be converted before it is stored.
        /// </summary>
        [JsonProperty("user_mission_id")]
        public string UserMissionId { get; set; }
        public UserMissionType Usermission { get; set; }

        [JsonProperty("user_missionList_id")]
        public string UserMissionListId { get; set; }
        public UserMissionListType UserMissionList { get; set; }

        public object ReportTime { get; set; }
        public ICollection<LocationOutputPair> Location { get; set; }
        public Priority? Priority { get; set; }
        public ICollection<MediaReportOutputPair> Media { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonProperty("QR_Detail")]
        public ICollection<QrDetailOutPair> QrDetail { get; set; }

        [JsonProperty("NFC_Detail")]
        public ICollection<NfcDetailOutputPair> NfcDetail { get; set; }

        public string TextData { get; set; }
        [JsonProperty("report_result")]
        public string ReportResult { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }

        public string SubmittedBy { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }

        public int? ReportUpdateCount { get; set; }

        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public string DeletedBy { get; set; }
        public WfmUserType DeletedUser { get; set; }
        public bool? IsDeleted { get; set; }
        /// <summary>
        /// Typed UserMissionType entries with no raw id field beside them.
        /// </summary>
        public ICollection<UserMissionType> UserMissionForToday { get; set; }

        /// <summary>
        /// Has no JsonProperty, so its JSON key is DailyReportCheckListId, unlike the snake_case
        /// keys of the other links.
        /// </summary>
        public string DailyReportCheckListId { get; set; }
        public DailyReportCheckListType DailyReportCheckList { get; set; }
    }
}
