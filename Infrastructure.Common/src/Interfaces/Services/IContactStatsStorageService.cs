/*
 * Looks up usage statistics for a contact or a group by numeric id.
 */
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Interfaces.Services
{
    public interface IContactStatsStorageService
    {
        IUsageStats GetForContact(ulong id);

        IUsageStats GetForGroup(ulong id);
    }
}
