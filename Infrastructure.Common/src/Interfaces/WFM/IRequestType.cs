/*
 * A named request kind with timestamps, organisation, creator key and deletion flag; it has no
 * resolved users and no UpdatedBy or DeletedBy.
 */
using System;
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IRequestType
    {
        object Id { get; set; }
        string Name { get; set; }
        System.DateTimeOffset? CreatedAt { get; set; }
        System.DateTimeOffset? UpdatedAt { get; set; }
        System.DateTimeOffset? DeletedAt { get; set; }
        int? OrgId { get; set; }
        string CreatedBy { get; set; }
        bool? IsDeleted { get; set; }
    }
}
