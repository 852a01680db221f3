/*
 * Login result with user, token and server version; OrgId is a string here.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface ITokenOutput
    {
        string UserId { get; set; }

        string Token { get; set; }

        string OrgId { get; set; }

        string ServerVersion { get; set; }
    }
}
