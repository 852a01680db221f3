/*
 * The login result: status and token, admin and org-admin flags, user id and type, organisation
 * id, device name and an update-required flag. OrgsList is object-typed.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IUserLoginOutputType
    {
        string Status { get; set; }
        string Token { get; set; }
        bool? IsAdmin { get; set; }
        string UserId { get; set; }
        int? OrgId { get; set; }
        object OrgsList { get; set; }
        string UserType { get; set; }
        bool? OrgAdmin { get; set; }
        string DeviceFullName { get; set; }
        bool? IsUpdateRequired { get; set; }
    }
}
