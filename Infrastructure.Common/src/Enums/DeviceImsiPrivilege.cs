/*
 * IMSI choices are 0 to 2, and value 3 is reserved and hidden.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Enums;

public enum DeviceImsiPrivilege
{
	Autodetection,
	Imsi1,
	Imsi2,
	[Browsable(false)]
	ResarvedA
}
