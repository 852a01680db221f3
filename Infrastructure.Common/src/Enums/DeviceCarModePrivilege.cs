/*
 * Car mode settings are 0 to 2, and value 3 is reserved and hidden.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Enums;

public enum DeviceCarModePrivilege
{
	Auto,
	Force,
	None,
	[Browsable(false)]
	ResarvedA
}
