/*
 * A leave request: the user by id and object, OrgId, request type by Object and as RequestType
 * details, an all-day flag, from and to times, total days, attached media, description and
 * LeaveStatus, creation and update fields, and the approver, approval date, reason and reporter.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ILeaveType
    {
        Object Id { get; set; }
        String UserId { get; set; }
        WfmUserType User { get; set; }
        Int32? OrgId { get; set; }
        Object RequestType { get; set; }
        RequestType RequestTypeDetails { get; set; }
        Boolean? IsAllDay { get; set; }
        DateTimeOffset? From { get; set; }
        DateTimeOffset? To { get; set; }
        /// <summary>
        /// TotalDays is a string, and nothing in this contract ties it to From and To.
        /// </summary>
        String TotalDays { get; set; }
        ICollection<MediaReportOutputPair> Media { get; set; }
        String Description { get; set; }
        LeaveStatus? Status { get; set; }

        DateTimeOffset? CreatedAt { get; set; }
        String CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }

        DateTimeOffset? UpdatedAt { get; set; }
        String UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        Boolean? IsDeleted { get; set; }

        String Approver { get; set; }
        WfmUserType ApproverUser { get; set; }
        Object ApprovalDate { get; set; }
        String Reason { get; set; }
        String ReportedBy { get; set; }
    }
}
