/*
 * Records one user's checklist attempt tied to a user mission. It holds a raw user_mission_id and
 * a typed UserMission, the answers to each question, a progress value and the attempt date, then
 * created, updated and deleted audit fields. It matches DailyReportCheckListType field for field,
 * except that it links a user mission and carries no typed Checklist, so ChecklistId holds only
 * the raw id.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class DailyUserChecklistType : IDailyUserChecklistType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }      

        [JsonProperty("user_id")]
        public string UserId { get; set; }
        public WfmUserType User { get; set; }    

        [JsonProperty("user_mission_id")]
        public object UserMissionId { get; set; }
        public UserMissionType UserMission { get; set; }

        [JsonProperty("checklist_answer")]
        public ICollection<ChecklistOutputPair> ChecklistAnswer { get; set; }

        [JsonProperty("checklist_id")]
        public object ChecklistId { get; set; }        

        /// <summary>
        /// Nullable int, so null means the value was not sent, which is different from 0.
        /// </summary>
        [JsonProperty("checklist_progress_value")]
        public int? ChecklistProgressValue { get; set; }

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
