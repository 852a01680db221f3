using System.ComponentModel;

namespace Infrastructure.Common.Enums;

/// <summary>
/// PttPriority is 0; reserved members keep slots 2 and 3 hidden.
/// </summary>
public enum DevicePttGsmPriorityPrivlege
{
	PttPriority,
	GsmPriority,
	[Browsable(false)]
	ResarvedA,
	[Browsable(false)]
	ResarvedB,
	// names the contacts module uses (its role reset) for the members above
	EitherPttOrGpsm = PttPriority
}
