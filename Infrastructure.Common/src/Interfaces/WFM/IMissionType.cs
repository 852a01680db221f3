/*
 * Describes a settable mission record: text, a start time, a checklist, scan codes, tags,
 * duration, locations, organisation, audit users, a supervisor and attachments. Keys sit beside
 * resolved objects (ChecklistId and Checklist, CreatedBy and CreatedUser, SupervisorId and
 * SupervisorUser), and nothing here keeps each pair in step.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IMissionType
    {
        /// <summary>
        /// Id, StartTime and ChecklistId are object-typed, so readers must convert them before use.
        /// </summary>
        object Id { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        object StartTime { get; set; }
        object ChecklistId { get; set; }
        CheckListType Checklist { get; set; }
        Activity? Activity { get; set; }
        TaskCategoryEnum? BreakCategory { get; set; }
        string PrQrCode { get; set; }
        string Nfc { get; set; }
        bool? Acknowledge { get; set; }
        System.Collections.Generic.ICollection<string> Tags { get; set; }
        System.DateTimeOffset? CreatedAt { get; set; }
        System.DateTimeOffset? UpdatedAt { get; set; }
        System.DateTimeOffset? DeletedAt { get; set; }
        int? Duration { get; set; }
        System.Collections.Generic.ICollection<LocationOutputPair> Location { get; set; }
        int? OrgId { get; set; }
        string CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        string UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        string DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        bool? IsDeleted { get; set; }
        System.Collections.Generic.ICollection<LocationType> LocationCollection { get; set; }
        /// <summary>
        /// PrQrCode and Nfc hold single strings, while PrQrCodeCollection and NfcCollection hold
        /// many; both forms exist side by side.
        /// </summary>
        System.Collections.Generic.ICollection<string> PrQrCodeCollection { get; set; }
        System.Collections.Generic.ICollection<string> NfcCollection { get; set; }
        string SupervisorId { get; set; }
        WfmUserType SupervisorUser { get; set; }
        System.Collections.Generic.ICollection<MediaReportOutputPair> Attachments { get; set; }
    }
}
