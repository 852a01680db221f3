/*
 * Declares lookup of session data by its ulong id, together with a count of open sessions.
 */
namespace Infrastructure.Common.Interfaces.Services
{
	public interface ISessionManagerPrismService
	{
		ISessionData GetSessionData(ulong id);
		OpenSessionsCount GetOpenCount();
	}
}
