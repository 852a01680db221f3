namespace Infrastructure.Common.Enums;

/// <summary>
/// Ordered from lowest to highest jitter; values are implicit ordinals 0 to 3.
/// </summary>
public enum DeviceJitterPrivilege
{
	Low,
	Medium,
	High,
	SuperHigh,
	// names the contacts module uses (its role reset) for the members above
	NoCompansation = Low
}
