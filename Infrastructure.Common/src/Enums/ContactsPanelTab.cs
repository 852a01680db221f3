/*
 * Names three contacts panel tabs, implicitly numbered 0, 1 and 2.
 */
namespace Infrastructure.Common.Enums;

public enum ContactsPanelTab
{
	ServerGroups,
	PersonalGroups,
	ContactList
}
