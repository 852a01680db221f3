/*
 * Carries a single value, the new token, as a string.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IRefreshTokenOutputType
    {
        string NewToken { get; set; }
    }
}
