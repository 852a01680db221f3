/*
 * Describes a lone-worker app user within an organization, with phone number, device name and
 * tokens. Deletion is recorded through the IsDeleted, DeletedAt and DeletedBy fields, and
 * LogoutDate is typed only as object.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface ILoneWorkerUserType
    {
        object Id { get; set; }

        string UserId { get; set; }

        int? OrgId { get; set; }

        string Name { get; set; }

        string PhoneNumber { get; set; }

        string CurrentToken { get; set; }

        System.DateTimeOffset? CreatedAt { get; set; }

        System.DateTimeOffset? UpdatedAt { get; set; }

        System.DateTimeOffset? DeletedAt { get; set; }

        string UpdatedBy { get; set; }

        string DeletedBy { get; set; }

        bool? IsDeleted { get; set; }

        string DeviceFullName { get; set; }

        string FcmToken { get; set; }

        object LogoutDate { get; set; }
    }
}
