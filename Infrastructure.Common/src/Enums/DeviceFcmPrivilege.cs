using System.ComponentModel;

namespace Infrastructure.Common.Enums;

/// <summary>
/// Autodetection is 0 and is the default; the reserved slot stays hidden.
/// </summary>
public enum DeviceFcmPrivilege
{
	Autodetection,
	Fcm,
	MtWaker,
	[Browsable(false)]
	ResarvedA,
	// names the contacts module uses (its role reset) for the members above
	OnCurrentGroup = Autodetection
}
