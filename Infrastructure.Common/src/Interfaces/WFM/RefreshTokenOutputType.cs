/*
 * Plain data holder with one settable string, NewToken, for IRefreshTokenOutputType.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public class RefreshTokenOutputType : IRefreshTokenOutputType
    {
        public string NewToken { get; set; }
    }
}
