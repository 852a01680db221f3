using System.ComponentModel;

namespace Infrastructure.Common.Enums;

/// <summary>
/// LongPress is 0 and the default; reserved slots are hidden.
/// </summary>
public enum DeviceSendEmergencyAlertPrivilege
{
	LongPress,
	ShortPress,
	[Browsable(false)]
	ResarvedA,
	[Browsable(false)]
	ResarvedB,
	// names the contacts module uses (its role reset) for the members above
	LeaveGroup = LongPress,
	Optional = LongPress,
	Mandatory = ShortPress
}
