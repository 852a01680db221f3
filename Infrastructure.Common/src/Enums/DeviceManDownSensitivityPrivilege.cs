/*
 * Sensitivity levels are 0 to 2 with Default as 0, and value 3 is reserved and hidden.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Enums;

public enum DeviceManDownSensitivityPrivilege
{
	Default,
	Low,
	High,
	[Browsable(false)]
	ResarvedA
}
