/*
 * Names five contact list orderings, implicitly numbered 0 through 4.
 */
namespace Infrastructure.Common.Enums;

public enum ContactListOrder
{
	Recent,
	Most,
	GPS,
	State,
	Alphabetic
}
