/*
 * Links one user to one profile within an organization, holding both the ids and the resolved user
 * and profile objects.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IProfileAssignmentType
    {
        object Id { get; set; }

        string UserId { get; set; }

        LoneWorkerUserType User { get; set; }

        object ProfileId { get; set; }

        ProfileType Profile { get; set; }

        int? OrgId { get; set; }

        System.DateTimeOffset? CreatedAt { get; set; }

        System.DateTimeOffset? UpdatedAt { get; set; }
    }
}
