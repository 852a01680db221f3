/*
 * Describes a report: name and kind, a report time, locations, media, QR and NFC details,
 * priority, text, result, a nullable update count and audit fields. It links to a mission
 * assignment, user mission, user mission list and daily report checklist. Each link appears as a
 * key beside its resolved object.
 */
using System;
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IReportType
    {
        object Id { get; set; }
        string Name { get; set; }
        string ReportsType { get; set; }
        /// <summary>
        /// MissionAssignmentId is object-typed, while UserMissionId, UserMissionListId and
        /// DailyReportCheckListId are strings, so each key needs its own conversion.
        /// </summary>
        object MissionAssignmentId { get; set; }
        MissionAssignmentType Missionassignment { get; set; }
        string UserMissionId { get; set; }
        UserMissionType Usermission { get; set; }
        string UserMissionListId { get; set; }
        UserMissionListType UserMissionList { get; set; }
        object ReportTime { get; set; }
        System.Collections.Generic.ICollection<LocationOutputPair> Location { get; set; }
        System.Collections.Generic.ICollection<MediaReportOutputPair> Media { get; set; }
        System.DateTimeOffset? CreatedAt { get; set; }
        System.DateTimeOffset? UpdatedAt { get; set; }
        System.DateTimeOffset? DeletedAt { get; set; }
        /// <summary>
        /// QrDetail and NfcDetail use the same pair types as the Values of IQrScanType and
        /// INfcScanType.
        /// </summary>
        System.Collections.Generic.ICollection<QrDetailOutPair> QrDetail { get; set; }
        System.Collections.Generic.ICollection<NfcDetailOutputPair> NfcDetail { get; set; }
        Priority? Priority { get; set; }
        string TextData { get; set; }
        string ReportResult { get; set; }
        int? OrgId { get; set; }
        string SubmittedBy { get; set; }
        string CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        int? ReportUpdateCount { get; set; }
        string UpdatedBy { get; set; }
       WfmUserType UpdatedUser { get; set; }
        string DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        bool? IsDeleted { get; set; }
        System.Collections.Generic.ICollection<UserMissionType> UserMissionForToday { get; set; }
        string DailyReportCheckListId { get; set; }
        DailyReportCheckListType DailyReportCheckList { get; set; }
    }
}
