/*
 * Log-off options are 0 to 2, and Spare (value 3) is hidden from property browsers.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Enums;

public enum DeviceLogOffAndExitPrivilege
{
	None,
	LogOff,
	LogOffAndExit,
	[Browsable(false)]
	Spare
}
