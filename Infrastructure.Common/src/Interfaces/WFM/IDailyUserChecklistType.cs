/*
 * A user's checklist attempt tied to a user mission: the user and user mission each by id and
 * object, the answers, the checklist id, an integer progress value, an attempt date, the questions
 * and the submitter, plus the shared audit fields. Unlike the daily report type it holds only the
 * checklist id, with no CheckListType object.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IDailyUserChecklistType
    {
        Object Id { get; set; }
        String UserId { get; set; }
        WfmUserType User { get; set; }
        Object UserMissionId { get; set; }
        UserMissionType UserMission { get; set; }
        ICollection<ChecklistOutputPair> ChecklistAnswer { get; set; }
        Object ChecklistId { get; set; }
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
