/*
 * Records one user's checklist attempt for a report: the checklist as a raw checklist_id and a
 * typed Checklist, the user, the answers to each question as ChecklistOutputPair entries, a
 * progress value and the attempt date. Each reference is a raw id bound to a snake_case JSON key,
 * next to a typed object with no JsonProperty. The record ends with created, updated and deleted
 * audit fields, and ReportType reaches it through DailyReportCheckListId.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class DailyReportCheckListType : IDailyReportCheckListType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }
        public WfmUserType User { get; set; }

        [JsonProperty("checklist_answer")]
        public ICollection<ChecklistOutputPair> ChecklistAnswer { get; set; }

        [JsonProperty("checklist_id")]
        public object ChecklistId { get; set; }
        public CheckListType Checklist { get; set; }

        [JsonProperty("checklist_progress_value")]
        public int? ChecklistProgressValue { get; set; }

        /// <summary>
        /// Typed object, so the value stays in whatever form Newtonsoft produced from the JSON,
        /// such as a string, a DateTime or a JObject.
        /// </summary>
        [JsonProperty("attempt_date")]
        public object AttemptDate { get; set; }
        public ICollection<QuestionType> Question { get; set; }
        public string SubmittedBy { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public string DeletedBy { get; set; }
        public WfmUserType DeletedUser { get; set; }
        public bool? IsDeleted { get; set; }
    }
}
