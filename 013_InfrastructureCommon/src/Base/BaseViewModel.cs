using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Contacts;
using Prism.Events;

namespace Infrastructure.Common
{
    /// <summary>
    /// Base of the view models: property notification and UI-thread helpers from
    /// ThreadAwareBindableBase, the event aggregator, and subscriptions to the contact selection.
    /// It holds no public state, so types stored by LiteDB may derive from it.
    /// </summary>
    public abstract class BaseViewModel : ThreadAwareBindableBase, IDisposable
    {
        private IEventAggregator _eventService;

        /// <summary>
        /// The application's event aggregator, taken from the service locator on first use.
        /// </summary>
        protected IEventAggregator EventService =>
            _eventService ??= ServiceLocator.Current.GetInstance<IEventAggregator>();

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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
