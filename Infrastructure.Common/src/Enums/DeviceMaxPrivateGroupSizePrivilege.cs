namespace Infrastructure.Common.Enums;

/// <summary>
/// Values are ordinals 0 to 3, not sizes; _20 is 2.
/// </summary>
public enum DeviceMaxPrivateGroupSizePrivilege
{
	_5,
	_10,
	_20,
	_50,
	// names the contacts module uses (its role reset) for the members above
	NoLimit = _50
}
