/*
 * The IM archive states Sent, Delivered and Read are 0, 1 and 2.
 */
namespace Infrastructure.Common.Enums;

public enum IMArchiveStatus
{
	Sent,
	Delivered,
	Read
}
