/*
 * Result of a token refresh, carrying only the new token string.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public class RefreshTokenOutputType : IRefreshTokenOutputType
    {
        public string NewToken { get; set; }
    }
}
