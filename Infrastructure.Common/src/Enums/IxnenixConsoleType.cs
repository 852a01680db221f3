/*
 * Numbering starts at 2, so Web is 2, Dispatcher is 3 and Mobile is 4, and 0 has no member.
 */
namespace Infrastructure.Common.Enums;

public enum IxnenixConsoleType
{
	Web = 2,
	Dispatcher,
	Mobile
}
