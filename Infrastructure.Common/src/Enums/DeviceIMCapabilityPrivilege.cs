using System.ComponentModel;

namespace Infrastructure.Common.Enums;

/// <summary>
/// RadioAndOneToOne is 3; reserved members occupy 4 to 7 but stay hidden.
/// </summary>
public enum DeviceIMCapabilityPrivilege
{
	NoIm,
	OneToOne,
	Radio,
	RadioAndOneToOne,
	[Browsable(false)]
	ResarvedA,
	[Browsable(false)]
	ResarvedB,
	[Browsable(false)]
	ResarvedC,
	[Browsable(false)]
	ResarvedD,
	// names the contacts module uses (its role reset) for the members above
	LastLocation = NoIm
}
