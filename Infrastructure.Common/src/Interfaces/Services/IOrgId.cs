/*
 * Declares a pair of settable string properties, Id and Name.
 */
namespace Infrastructure.Common.Interfaces.Services
{
	public interface IOrgId
	{
		string Id { get; set; }
		string Name { get; set; }
	}
}
