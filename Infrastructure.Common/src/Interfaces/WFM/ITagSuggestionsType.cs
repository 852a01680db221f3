/*
 * Stores suggested tag strings with the shared timestamps, organisation id and audit fields. Each
 * CreatedBy, UpdatedBy and DeletedBy key sits beside its resolved WfmUserType, and IsDeleted is a
 * nullable flag separate from DeletedAt.
 */
using System;
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ITagSuggestionsType
    {
        object Id { get; set; }
        System.Collections.Generic.ICollection<string> Tags { get; set; }
        System.DateTimeOffset? CreatedAt { get; set; }
        System.DateTimeOffset? UpdatedAt { get; set; }
        System.DateTimeOffset? DeletedAt { get; set; }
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
