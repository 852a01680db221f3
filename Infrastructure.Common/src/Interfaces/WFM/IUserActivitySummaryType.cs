/*
 * A per-user container: the user key and resolved user, organisation, a last-updated value and the
 * list of summary entries.
 */
namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface IUserActivitySummaryType
    {
        object Id { get; set; }
        string UserId { get; set; }
        int? OrgId { get; set; }
        WfmUserType User { get; set; }
        object LastUpdated { get; set; }
        System.Collections.Generic.ICollection<UserActivitySummaryObjectType> Summary { get; set; }
    }
}
