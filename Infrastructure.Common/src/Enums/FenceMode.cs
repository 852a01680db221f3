/*
 * NotifyOnEnter is 0, with Inside and In as aliases, and NotifyOnLeave is 1, with Outside as its
 * alias.
 */
namespace Infrastructure.Common.Enums;

public enum FenceMode
{
	NotifyOnEnter,
	Inside = NotifyOnEnter,
	In = NotifyOnEnter,
	NotifyOnLeave,
	Outside = NotifyOnLeave
}
