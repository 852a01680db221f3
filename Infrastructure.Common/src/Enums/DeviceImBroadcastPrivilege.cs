namespace Infrastructure.Common.Enums;

/// <summary>
/// Implicit values 0 to 3; None is the default value.
/// </summary>
public enum DeviceImBroadcastPrivilege
{
	None,
	OwnOrganization,
	AffiliatedOrganization,
	Total,
	// names the contacts module uses (its role reset) for the members above
	AllChannels = Total
}
