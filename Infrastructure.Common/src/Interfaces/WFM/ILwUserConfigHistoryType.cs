/*
 * A config-history entry: id, user id, OrgId, creation time and creator.
 */
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ILwUserConfigHistoryType
    {
        object Id { get; set; }
        string UserId { get; set; }
        int? OrgId { get; set; }
        DateTimeOffset? CreatedAt { get; set; }
        string CreatedBy { get; set; }
    }
}
