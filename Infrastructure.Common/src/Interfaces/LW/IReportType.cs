/*
 * Defines a lone-worker report with its incident kinds and priority levels, each written as an
 * upper-case EnumMember string such as SOS or MODERATE. A report holds locations, media
 * attachments, scanned QR and NFC details and free text, plus audit fields for creation, update
 * and deletion.
 */
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.LW
{
    public enum Incidence
    {
        [EnumMember(Value = "LOG")]
        Log,

        [EnumMember(Value = "INTRUDER")]
        Intruder,

        [EnumMember(Value = "THEFT")]
        Theft,

        [EnumMember(Value = "SOS")]
        Sos,

        [EnumMember(Value = "MISSION")]
        Mission,

        [EnumMember(Value = "CLOCK")]
        Clock
    }

    public enum Priority
    {
        [EnumMember(Value = "HIGH")]
        High,

        [EnumMember(Value = "MODERATE")]
        Moderate,

        [EnumMember(Value = "LOW")]
        Low
    }

    public interface IReportType
    {
        object Id { get; set; }

        string Name { get; set; }

        /// <summary>
        /// A plain string; this interface does not reference the Incidence enum.
        /// </summary>
        string ReportsType { get; set; }

        /// <summary>
        /// Untyped, unlike the DateTimeOffset audit times below.
        /// </summary>
        object ReportTime { get; set; }

        System.Collections.Generic.ICollection<LocationOutputPair> Location { get; set; }

        Priority? Priority { get; set; }

        System.Collections.Generic.ICollection<MediaReportOutputPair> Media { get; set; }

        System.DateTimeOffset? CreatedAt { get; set; }

        System.DateTimeOffset? UpdatedAt { get; set; }

        System.DateTimeOffset? DeletedAt { get; set; }

        System.Collections.Generic.ICollection<QrDetailOutPair> QrDetail { get; set; }

        System.Collections.Generic.ICollection<NfcDetailOutputPair> NfcDetail { get; set; }

        string TextData { get; set; }

        string ReportResult { get; set; }

        int? OrgId { get; set; }

        string SubmittedBy { get; set; }

        string CreatedBy { get; set; }

        int? ReportUpdateCount { get; set; }

        string UpdatedBy { get; set; }

        string DeletedBy { get; set; }

        /// <summary>
        /// Deletion is marked by IsDeleted together with DeletedAt and DeletedBy.
        /// </summary>
        bool? IsDeleted { get; set; }
    }
}
