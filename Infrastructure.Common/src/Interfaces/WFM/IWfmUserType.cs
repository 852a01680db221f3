/*
 * Declares a worker profile: identity, organization, shift window as strings, linked id lists,
 * contact and device details, and audit fields.
 */
using Infrastructure.Common.Interfaces;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IWfmUserType
    {
        object Id { get; set; }
        string UserId { get; set; }
        int? OrgId { get; set; }
        string StartTime { get; set; }
        string EndTime { get; set; }
        /// <summary>
        /// MissionId and AreaId hold object items, while GroupId, RuleId and LocationId hold
        /// strings, so each list's elements are handled differently.
        /// </summary>
        ICollection<object> MissionId { get; set; }
        ICollection<string> GroupId { get; set; }
        ICollection<string> RuleId { get; set; }
        ICollection<string> LocationId { get; set; }
        ICollection<object> AreaId { get; set; }
        ICollection<string> AvailabilityTime { get; set; }
        string Name { get; set; }
        string PhoneNumber { get; set; }
        string CurrentToken { get; set; }
        bool? IsAdmin { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        DateTimeOffset? UpdatedAt { get; set; }
        DateTimeOffset? DeletedAt { get; set; }
        string UpdatedBy { get; set; }
        string DeletedBy { get; set; }
        bool? IsDeleted { get; set; }
        string DeviceFullName { get; set; }
        /// <summary>
        /// Typed object, unlike DeletedAt, which is DateTimeOffset?, so this value needs a type
        /// check before use.
        /// </summary>
        object HardDeletedAt { get; set; }
    }
}
