/*
 * Gives the contacts module one shared entry point to its data and to the contact management
 * window. It does not hold the data itself: the selection and group getters read from the
 * ContactsModuleDataProvider singleton, and single contacts or groups are looked up through
 * PTXContact and PTXContactGroup. The constructor subscribes to ManageContactRequested, so any
 * publisher of that event opens the modal management window for the given contact.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Proxies.ProxyServices.PTX;
using Prism.Events;
using System.Composition;
using Infrastructure.Common.Interfaces;
using Proxies.ProxyServices.IXNENIX.Local;
using BusinessModules.ContactsModule.ViewModels;
using BusinessModules.ContactsModule.Views;
using System.Threading.Tasks;
using Infrastructure.Common.Extensions;

namespace BusinessModules.ContactsModule.Services
{
    /// <summary>
    /// With System.Composition, Shared makes the container hand out one instance, so the event
    /// subscription below is made only once per container.
    /// </summary>
    [Shared]
    [Export(typeof(IContactsManagerPrismService))]
    public class ContactsManagerPrismService : IContactsManagerPrismService
    {
        private readonly IDispatcherInformationService _dis;
        private readonly IITOService _ixnenix;
        private readonly IPTXService _iprs;
        private readonly IEventAggregator _eventService;

        [ImportingConstructor]
        public ContactsManagerPrismService(IDispatcherInformationService dis, IEventAggregator es, IITOService ixnenix, IPTXService iprs)
        {
            _dis = dis;
            _ixnenix = ixnenix;
            _iprs = iprs;
            _eventService = es;
            // Entries are pairs of a contact id and a group id. The set removes duplicate pairs.
            RequestedIdsContacsAddToPG = new HashSet<(ulong, ulong)>();
            // Prism's default thread option delivers the contact on the publisher's thread, so
            // ManageContact runs on whichever thread published the request.
            es.GetEvent<ManageContactRequested>().Subscribe(ManageContact);
        }

        public HashSet<(ulong, ulong)> RequestedIdsContacsAddToPG { get; set; }

        public IContactsModuleDataProvider GetContactsModuleProvider() => ContactsModuleDataProvider.Instance;

        public IEnumerable<IContact> GetSelectedContacts() => ContactsModuleDataProvider.Instance.SelectedContacts;

        public IEnumerable<IContactGroup> GetSelectedGroups() => ContactsModuleDataProvider.Instance.SelectedGroups;

        public ObservableCollection<IContactGroup> GetGroups() => ContactsModuleDataProvider.Instance.ServerGroups;

        public IEnumerable<IContactGroup> GetPersonalAndAdHocGroups() => ContactsModuleDataProvider.Instance.PersonalAndAdHocGroups;

        public IContactGroup GetCurrentGroup() => ContactsModuleDataProvider.Instance.SelectedGroup;

        public IContactGroup GetCurrentPersonalGroup()
        {
            return ContactsModuleDataProvider.Instance.SelectedPersonalGroup;
        }

        public IContact GetContact(ulong id) => PTXContact.Get(id);

        public IContact GetContactOrCreate(ulong id) => PTXContact.GetOrCreate(id);

        public IContactGroup GetGroup(GroupIdentifier id) => PTXContactGroup.Get(id);

        public IContactGroup GetGroup(ulong id) => PTXContactGroup.Get(id);

        /// <summary>
        /// Each of the four trailing tuples pairs a null list with a null task, so no preloaded
        /// contacts, groups or roles and no loading tasks are passed from here to the window's view
        /// model.
        /// </summary>
        private void ManageContact(IContact managedContact) =>
            UserInteractionHelper.ShowModelWindow<ManageContactWindow, ManagedContactContainerVM>(
                managedContact, _dis, _ixnenix, _iprs, ((IEnumerable<IIxnenixContact>)null, (Task<bool>)null),
                    ((IEnumerable<IIxnenixGroup>)null, (Task<bool>)null), ((IEnumerable<IIxnenixGroup>)null, (Task<bool>)null), ((IEnumerable<IIxnenixRole>)null, (Task<bool>)null) );

    }
}
