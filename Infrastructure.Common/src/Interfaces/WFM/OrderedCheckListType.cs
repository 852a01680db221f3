/*
 * Holds one entry that ties a question to a checklist, mapped from JSON by Newtonsoft through the
 * JsonProperty names. The id fields are typed as object, so any JSON shape under those names is
 * kept. The question, checklist and user objects are filled only when those nested fields appear
 * in the response.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
	public class OrderedCheckListType
	{
		[JsonProperty("_id")]
		public object Id { get; set; }

		/// <summary>
		/// Question Reference Id
		/// </summary>
		[JsonProperty("question_id")]
		public object QuestionId { get; set; }

		/// <summary>
		/// Question
		/// </summary>
		public QuestionType Question { get; set; }

		/// <summary>
		/// Checklist Reference Id
		/// </summary>
		[JsonProperty("checklist_id")]
		public object ChecklistId { get; set; }

		/// <summary>
		/// Checklist
		/// </summary>
		public CheckListType Checklist { get; set; }

		/// <summary>
		/// Kept as a string, not a number, and bound under the capitalized JSON name "Order".
		/// </summary>
		public string Order { get; set; }

		[JsonProperty("serial_number")]
		public int? SerialNumber { get; set; }

		public DateTimeOffset? CreatedAt { get; set; }

		public DateTimeOffset? UpdatedAt { get; set; }

		public DateTimeOffset? DeletedAt { get; set; }

		/// <summary>
		/// Organization Id
		/// </summary>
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
