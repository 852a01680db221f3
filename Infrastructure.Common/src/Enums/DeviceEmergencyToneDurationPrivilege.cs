using System.ComponentModel;

namespace Infrastructure.Common.Enums;

/// <summary>
/// TenSeconds is 0, so a default-initialised value means ten seconds.
/// </summary>
public enum DeviceEmergencyToneDurationPrivilege
{
	TenSeconds,
	ThreeSeconds,
	[Browsable(false)]
	ResarvedA,
	[Browsable(false)]
	ResarvedB,
	// names the contacts module uses (its role reset) for the members above
	Utmost10 = TenSeconds
}
