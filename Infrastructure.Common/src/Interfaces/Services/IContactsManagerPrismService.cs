/*
 * Gives access to the contacts module's data: selected contacts and groups, the current group and
 * personal group, and lookup by id, where GetGroup accepts either a GroupIdentifier or a plain
 * ulong.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Infrastructure.Common.Interfaces.Contacts;

namespace Infrastructure.Common.Interfaces.Services
{
    public interface IContactsManagerPrismService
    {
        IContactsModuleDataProvider GetContactsModuleProvider();

        IEnumerable<IContact> GetSelectedContacts();

        IEnumerable<IContactGroup> GetSelectedGroups();

        /// <summary>
        /// A set of id pairs, so adding the same pair twice leaves one entry.
        /// </summary>
        HashSet<(ulong, ulong)> RequestedIdsContacsAddToPG { get; set; }

        ObservableCollection<IContactGroup> GetGroups();

        /// <returns>
        /// Personal and AdHoc groups.
        /// </returns>
        IEnumerable<IContactGroup> GetPersonalAndAdHocGroups();

        IContactGroup GetCurrentGroup();

        IContactGroup GetCurrentPersonalGroup();

        IContact GetContact(ulong id);

        IContact GetContactOrCreate(ulong id);

        IContactGroup GetGroup(GroupIdentifier id);

        IContactGroup GetGroup(ulong id);
    }
}
