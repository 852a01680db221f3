using System.ComponentModel;

namespace Infrastructure.Common.Enums;

/// <summary>
/// Five visible options 0 to 4; hidden reserved members occupy 5 to 7.
/// </summary>
public enum DeviceSessionToRepeatPrivilege
{
	LastDefaultChannel,
	LastIncoming,
	LastOutgoing,
	LastAnyCall,
	NoneOrUserDefined,
	[Browsable(false)]
	ResarvedA,
	[Browsable(false)]
	ResarvedB,
	[Browsable(false)]
	ResarvedC,
	// names the contacts module uses (its role reset) for the members above
	GroupOnly = LastDefaultChannel
}
