using System.ComponentModel;

namespace Infrastructure.Common.Enums;

/// <summary>
/// CantChange is 0 and the default; reserved slots are hidden.
/// </summary>
public enum DevicePresencePrivilege
{
	CantChange,
	ChangeToPageMe,
	[Browsable(false)]
	ResarvedA,
	[Browsable(false)]
	ResarvedB,
	// names the contacts module uses (its role reset) for the members above
	Default = CantChange
}
