namespace Infrastructure.Common.Enums;

/// <summary>
/// Members are ordinals 0 to 3, not seconds; Seconds30 is 1.
/// </summary>
public enum DeviceManDownGraceTimePrivilege
{
	Seconds15,
	Seconds30,
	Seconds45,
	Seconds60,
	// names the contacts module uses (its role reset) for the members above
	None = Seconds15
}
