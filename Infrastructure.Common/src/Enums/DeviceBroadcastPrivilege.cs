/*
 * Broadcast levels are 0 to 3, and values 4 to 7 are reserved and hidden from property browsers.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Enums;

public enum DeviceBroadcastPrivilege
{
	None,
	Organization,
	Groups,
	Total,
	[Browsable(false)]
	ResarvedA,
	[Browsable(false)]
	ResarvedB,
	[Browsable(false)]
	ResarvedC,
	[Browsable(false)]
	ResarvedD
}
