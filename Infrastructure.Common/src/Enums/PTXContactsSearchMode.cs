/*
 * Search by id (0) or by name (1), with extra alias names for each.
 */
namespace Infrastructure.Common.Enums
{
    public enum PTXContactsSearchMode
    {
        ById,
        IdNumber = ById,
        ByID = ById,
        ByName,
        ContactName = ByName
    }
}
