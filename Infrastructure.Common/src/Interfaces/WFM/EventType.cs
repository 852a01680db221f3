/*
 * Describes one recorded event about a document: its source, operation and remarks as nullable
 * enums, who created it, and the affected object with its return type. Its id key is document_Id
 * with a capital I. Newtonsoft matches keys case-insensitively when reading, but it writes that
 * exact casing.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class EventType : IEventType
    {
        [JsonProperty("document_Id")]
        public object DocumentId { get; set; }
        public EventSourceType? EventSource { get; set; }
        public Event? EventOperationType { get; set; }
        public EventRemarksType? EventRemarks { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public EventObjectReturnType? EventObjectReturnType { get; set; }
        public object EventObject { get; set; }
        public string SubmittedBy { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
    }
}
