/*
 * No is 0 and Yes is 1, and values 2 and 3 are reserved and hidden.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Enums;

public enum DeviceSoftPttButtonPrivilege
{
	No,
	Yes,
	[Browsable(false)]
	ReservedA,
	[Browsable(false)]
	ResarvedB
}
