namespace Infrastructure.Common.Enums;

/// <summary>
/// Members take implicit values 0 to 3, so inserting or reordering one changes stored values.
/// </summary>
public enum AudioCodecPrivilege
{
	NarrowBw,
	WideBw,
	WideBw1,
	WideBw2,
	// names the contacts module uses (its role reset) for the members above
	Ambe = NarrowBw
}
