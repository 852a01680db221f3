// Stand-in for Prism (Prism.Events), written for this project: the subscription list every event keeps,
// run in subscription order on the thread each subscriber asked for.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Prism.Events
{
    public abstract class EventBase
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        /// <summary>Set by the aggregator: the context UIThread subscribers are posted to.</summary>
        public SynchronizationContext SynchronizationContext { get; set; }

        internal sealed class Subscription
        {
            public DelegateReference Action;
            public DelegateReference Filter;
            public ThreadOption ThreadOption;
            public SubscriptionToken Token;
        }

        internal SubscriptionToken InternalSubscribe(Delegate action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Delegate filter)
        {
            var subscription = new Subscription
            {
                Action = new DelegateReference(action, keepSubscriberReferenceAlive),
                Filter = filter == null ? null : new DelegateReference(filter, keepSubscriberReferenceAlive),
                ThreadOption = threadOption,
                Token = new SubscriptionToken(Unsubscribe)
            };
            lock (_subscriptions)
            {
                _subscriptions.Add(subscription);
            }
            return subscription.Token;
        }

        /// <summary>Publishes to a snapshot of the live subscribers, in the order they subscribed.</summary>
        internal void InternalPublish(Action<Delegate> invoke, Func<Delegate, bool> passes)
        {
            var toRun = new List<(Delegate action, ThreadOption option)>();
            lock (_subscriptions)
            {
                for (int i = 0; i < _subscriptions.Count; i++)
                {
                    var s = _subscriptions[i];
                    Delegate action = s.Action.Target;
                    Delegate filter = s.Filter?.Target;
                    if (action == null || (s.Filter != null && filter == null))
                    {
                        // The subscriber was collected: it drops out.
                        _subscriptions.RemoveAt(i--);
                        continue;
                    }
                    if (filter == null || passes(filter))
                        toRun.Add((action, s.ThreadOption));
                }
            }

            foreach (var (action, option) in toRun)
            {
                switch (option)
                {
                    // With no synchronization context, UIThread subscribers run at once on the
                    // publishing thread here, whereas Prism's Subscribe throws when the event has
                    // none.
                    case ThreadOption.UIThread when SynchronizationContext != null:
                        SynchronizationContext.Post(_ => invoke(action), null);
                        break;
                    case ThreadOption.BackgroundThread:
                        Task.Run(() => invoke(action));
                        break;
                    default:
                        invoke(action);
                        break;
                }
            }
        }

        internal void InternalUnsubscribe(Delegate action)
        {
            lock (_subscriptions)
            {
                int index = _subscriptions.FindIndex(s => s.Action.Refers(action));
                if (index >= 0) _subscriptions.RemoveAt(index);
            }
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => s.Token.Equals(token));
            }
        }
    }
}
