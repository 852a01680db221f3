/*
 * Represents one leave request: the requester, the organisation, the request type as a raw id and
 * as expanded details, the date range, total days, attached media, a description and a status.
 * Approval is recorded through the approver id, the expanded approver, an approval date and a
 * reason, and creation and update audit fields follow the same id-plus-user pattern as the other
 * documents.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class LeaveType:ILeaveType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
        public WfmUserType User { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public object RequestType { get; set; }
        public RequestType RequestTypeDetails { get; set; }
        public bool? IsAllDay { get; set; }
        public DateTimeOffset? From { get; set; }
        public DateTimeOffset? To { get; set; }
        /// <summary>
        /// TotalDays is a string, not a number, so any arithmetic on it needs parsing first.
        /// </summary>
        public string TotalDays { get; set; }
        public ICollection<MediaReportOutputPair> Media { get; set; }
        public string Description { get; set; }
        public LeaveStatus? Status { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public bool? IsDeleted { get; set; }
        public string Approver { get; set; }
        public WfmUserType ApproverUser { get; set; }
        public object ApprovalDate { get; set; }
        public string Reason { get; set; }
        public string ReportedBy { get; set; }
    }
}
