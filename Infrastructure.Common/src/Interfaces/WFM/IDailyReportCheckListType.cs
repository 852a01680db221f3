/*
 * A checklist report for a user: the user id and WfmUserType, answers as ChecklistOutputPair
 * entries, the checklist by id and as a CheckListType, an integer progress value, an attempt date,
 * the questions and the submitter. It carries the same nullable creation, update and deletion
 * fields as the other records here.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IDailyReportCheckListType
    {
        Object Id { get; set; }
        String UserId { get; set; }
        WfmUserType User { get; set; }
        ICollection<ChecklistOutputPair> ChecklistAnswer { get; set; }
        Object ChecklistId { get; set; }
        CheckListType Checklist { get; set; }
        Int32? ChecklistProgressValue { get; set; }
        Object AttemptDate { get; set; }
        ICollection<QuestionType> Question { get; set; }
        String SubmittedBy { get; set; }

        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        DateTimeOffset? DeletedAt { get; set; }
        Int32? OrgId { get; set; }
        String CreatedBy { get; set; }
        WfmUserType CreatedUser { get; set; }
        String UpdatedBy { get; set; }
        WfmUserType UpdatedUser { get; set; }
        String DeletedBy { get; set; }
        WfmUserType DeletedUser { get; set; }
        Boolean? IsDeleted { get; set; }
    }
}
