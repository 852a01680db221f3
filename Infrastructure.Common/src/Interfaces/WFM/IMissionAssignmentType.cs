/*
 * A stored mission assignment: users by id and WfmUserType, the mission by id and object, a
 * OneToTenPriority, start, end and reminder times, a snooze flag, locations, QR and NFC code
 * lists, a StoredRecurrenceRuleType rule and an all-day flag, plus the shared audit fields.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IMissionAssignmentType
    {
        Object Id                            { get; set; }
        ICollection<String> UserId            { get; set; }
        ICollection<WfmUserType> Users { get; set; }
        Object MissionId                    { get; set; }
        MissionType Mission                   { get; set; }
        OneToTenPriority? Priority              { get; set; }
        /// <summary>
        /// Start, end and reminder times are typed Object, so their concrete form comes from the
        /// implementation and serializer, not this contract.
        /// </summary>
        Object StartTime                    { get; set; }
        Object EndTime                      { get; set; }
        Object StartReminderTime            { get; set; }
        Object EndReminderTime              { get; set; }
        Boolean? IsSnooze                    { get; set; }

        DateTimeOffset? CreatedAt           { get; set; }
        DateTimeOffset? UpdatedAt           { get; set; }
        DateTimeOffset? DeletedAt           { get; set; }
        Int32? OrgId                   { get; set; }
        String  CreatedBy                   { get; set; }
        WfmUserType CreatedUser                 { get; set; }
        String  UpdatedBy                   { get; set; }
        WfmUserType UpdatedUser                 { get; set; }
        String  DeletedBy                   { get; set; }
        WfmUserType DeletedUser                 { get; set; }
        Boolean? IsDeleted                  { get; set; }
        /// <summary>
        /// LocationCollection holds full LocationType records here, whereas the output type holds
        /// bare coordinate pairs.
        /// </summary>
        ICollection<LocationType> LocationCollection         { get; set; }
        ICollection<String> PrQrCodecollection      { get; set; }
        ICollection<String> NfcCollection           { get; set; }
        StoredRecurrenceRuleType StoredRecurrenceRule { get; set; }
        Boolean? IsAllDay { get; set; }
    }
}
