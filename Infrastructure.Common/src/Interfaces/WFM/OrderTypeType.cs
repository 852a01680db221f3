/*
 * Implements IOrderTypeType as a Newtonsoft.Json model. JsonProperty attributes map the snake_case
 * wire names such as "_id", "mission_id" and "org_id" onto the properties.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
	public class OrderTypeType : IOrderTypeType
	{
		/// <summary>
		/// As object, the id keeps whatever Json.NET produces for the token, such as a string or a
		/// JToken, with no conversion.
		/// </summary>
		[JsonProperty("_id")]
		public object Id { get; set; }

		[JsonProperty("mission_id")]
		public object MissionId { get; set; }

		[JsonProperty("serial_number")]
		public int? SerialNumber { get; set; }

		[JsonProperty("min_times")]
		public int? MinTimes { get; set; }

		[JsonProperty("max_times")]
		public int? MaxTimes { get; set; }

		/// <summary>
		/// These properties carry no attribute. With default settings, Json.NET matches "createdAt"
		/// to CreatedAt case-insensitively when reading, but writes the name as "CreatedAt".
		/// </summary>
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
