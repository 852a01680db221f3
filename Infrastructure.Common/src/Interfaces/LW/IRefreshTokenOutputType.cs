/*
 * Carries the new token returned by a token refresh.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IRefreshTokenOutputType
    {
        string NewToken { get; set; }
    }
}
