/*
 * Places one mission in an ordered sequence. MissionId keys it, Mission can carry it resolved,
 * SerialNumber gives its position, and MinTimes and MaxTimes hold nullable lower and upper counts.
 * The remaining members are the shared timestamp, organisation and audit-user fields.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IOrderedMissionType
    {
        object Id { get; set; }
        object MissionId { get; set; }
        MissionType Mission { get; set; }
        int? SerialNumber { get; set; }
        int? MinTimes { get; set; }
        int? MaxTimes { get; set; }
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
