/*
 * Records whether one user in an organization is being tracked, and when that record was updated.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface ILwTrackingType
    {
        object Id { get; set; }

        string UserId { get; set; }

        int? OrgId { get; set; }

        System.DateTimeOffset? UpdatedAt { get; set; }

        bool? IsTracking { get; set; }
    }
}
