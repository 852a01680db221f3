/*
 * Contract for an order-type record linked to a mission, with a serial number, minimum and maximum
 * counts, an org id, and created, updated and deleted audit fields. OrderTypeType implements it.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
	public interface IOrderTypeType
	{
		/// <summary>
		/// Both ids are typed object, so callers must not assume a string or a number.
		/// </summary>
		object Id { get; set; }
		object MissionId { get; set; }
		int? SerialNumber { get; set; }
		int? MinTimes { get; set; }
		int? MaxTimes { get; set; }
		DateTimeOffset? CreatedAt { get; set; }
		DateTimeOffset? UpdatedAt { get; set; }
		DateTimeOffset? DeletedAt { get; set; }
		int? OrgId { get; set; }
		string CreatedBy { get; set; }
		WfmUserType CreatedUser { get; set; }
		string UpdatedBy { get; set; }
		WfmUserType UpdatedUser { get; set; }
		string DeletedBy { get; set; }
		WfmUserType DeletedUser { get; set; }
		bool? IsDeleted { get; set; }
	}
}
