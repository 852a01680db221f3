/*
 * Pairs a user state label with a nullable count of the users in that state.
 */
using Infrastructure.Common.Interfaces;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IWfmUserStatusCountType
    {
        string UserState { get; set; }
        int? UserCount { get; set; }
    }
}
