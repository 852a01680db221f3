using IprsHandler;

namespace Infrastructure.Common.Enums;

/// <summary>
/// Connection state of a contact, read against <see cref="IprsHandler.UserState"/>: a detached contact is offline.
/// </summary>
public static class ConnectionState
{
	public const UserState Detached = UserState.Offline;
}
