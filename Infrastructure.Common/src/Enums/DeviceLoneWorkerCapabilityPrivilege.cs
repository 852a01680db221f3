/*
 * False is 0 and True is 1, and values 2 and 3 are reserved and hidden.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Enums;

public enum DeviceLoneWorkerCapabilityPrivilege
{
	False,
	True,
	[Browsable(false)]
	ResarvedA,
	[Browsable(false)]
	ResarvedB
}
