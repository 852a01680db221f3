using System;
using System.Collections.Generic;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Contacts;
using Prism.Events;

namespace Infrastructure.Common
{
    /// <summary>
    /// Subscriptions to the contact selection, for the view models that enable commands by it.
    /// </summary>
    public abstract partial class BaseViewModel
    {
        /// <summary>
        /// Calls the handler on the UI thread each time the selection of contacts and groups changes.
        /// </summary>
        protected SubscriptionToken SubscribeToSelectedContactsChange(Action<(IList<IContact> contact, IList<IContactGroup> group)> handler)
        {
            return EventService.GetEvent<ContactsSelected>().Subscribe(handler, ThreadOption.UIThread, true);
        }

        /// <summary>
        /// Calls the handler on the UI thread when the selection changes and when a group is added,
        /// changed or removed, since either can change which groups the selected contacts are in.
        /// The handler gets the group that changed, or null for a new selection.
        /// </summary>
        protected void SubscribeToSelectedContactsGroupsChange(Action<IContactGroup> handler)
        {
            EventService.GetEvent<ContactsSelected>().Subscribe(_ => handler(null), ThreadOption.UIThread, true);
            EventService.GetEvent<PtxGroupAdded>().Subscribe(handler, ThreadOption.UIThread, true);
            EventService.GetEvent<PtxGroupUpdated>().Subscribe(handler, ThreadOption.UIThread, true);
            EventService.GetEvent<PtxGroupRemoved>().Subscribe(handler, ThreadOption.UIThread, true);
        }
    }
}
