/*
 * Defines where an event can come from and the event record itself, which holds a document id, its
 * source, operation and remarks, the creator and creation time, the submitter, an OrgId, and an
 * event object with its EventObjectReturnType.
 */
using System;
using System.Runtime.Serialization;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Serializers that honor EnumMember write these Value strings instead of member names, so
    /// MissionListAssignment becomes "MISSION_LIST_ASSIGNMENT" while Missionlist becomes
    /// "MISSIONLIST"; changing a Value changes what is written and read.
    /// </summary>
    public enum EventSourceType
    {
        [EnumMember(Value = "REPORT")] Report,
        [EnumMember(Value = "MISSION")] Mission,
        [EnumMember(Value = "MISSIONLIST")] Missionlist,
        [EnumMember(Value = "CLOCKINOUT")] Clockinout,
        [EnumMember(Value = "SHIFT")] Shift,
        [EnumMember(Value = "USERMISSIONLIST")] Usermissionlist,
        [EnumMember(Value = "MISSION_LIST_ASSIGNMENT")] MissionListAssignment,
        [EnumMember(Value = "USERMISSION")] Usermission,
        [EnumMember(Value = "CHECKLIST")] Checklist,
        [EnumMember(Value = "DAILY_USER_CHECKLIST")] DailyUserChecklist,
        [EnumMember(Value = "QUESTION")] Question,
        [EnumMember(Value = "MISSION_TEMPLATE")] MissionTemplate,
        [EnumMember(Value = "BREAK")] Break,
        [EnumMember(Value = "WFM_USER")] WfmUser,
        [EnumMember(Value = "INCIDENCE")] Incidence,
        [EnumMember(Value = "MISSION_ASSIGNMENT")] MissionAssignment,
        [EnumMember(Value = "LOCATION")] Location,
        [EnumMember(Value = "ORDERTYPE")] Ordertype,
        [EnumMember(Value = "TAG")] Tag,
        [EnumMember(Value = "ORDEREDQUESTION")] Orderedquestion,
        [EnumMember(Value = "LEAVE")] Leave,
        [EnumMember(Value = "REQUESTTYPE")] Requesttype,
    }
    public interface IEventType
    {
        Object DocumentId { get; set; }
        EventSourceType? EventSource { get; set; }
        Event? EventOperationType { get; set; }
        EventRemarksType? EventRemarks { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        String  CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        EventObjectReturnType? EventObjectReturnType { get; set; }
        /// <summary>
        /// EventObject is declared as Object, so readers must cast or inspect it before use.
        /// </summary>
        Object EventObject { get; set; }
        String SubmittedBy { get; set; }
        Int32? OrgId { get; set; }
    }
}
