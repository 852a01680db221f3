using System;
using CommonServiceLocator;
using Prism.Events;

namespace Infrastructure.Common
{
    /// <summary>
    /// Base of the view models: property notification and UI-thread helpers from
    /// ThreadAwareBindableBase, the event aggregator, and subscriptions to the contact selection.
    /// It holds no public state, so types stored by LiteDB may derive from it.
    /// </summary>
    public abstract partial class BaseViewModel : ThreadAwareBindableBase, IDisposable
    {
        private IEventAggregator _eventService;

        /// <summary>
        /// The application's event aggregator, taken from the service locator on first use.
        /// </summary>
        protected IEventAggregator EventService =>
            _eventService ??= ServiceLocator.Current.GetInstance<IEventAggregator>();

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
