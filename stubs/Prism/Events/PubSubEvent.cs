// Stand-in for Prism (Prism.Events), written for this project: events with and without a payload.
using System;

namespace Prism.Events
{
    /// <summary>
    /// Unlike Prism, neither event type here offers Contains(subscriber) to test for a
    /// subscription; subscribing, publishing and unsubscribing all go straight to the shared
    /// EventBase helpers.
    /// </summary>
    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action) =>
            Subscribe(action, ThreadOption.PublisherThread);

        public SubscriptionToken Subscribe(Action action, ThreadOption threadOption) =>
            Subscribe(action, threadOption, false);

        public virtual SubscriptionToken Subscribe(Action action, ThreadOption threadOption, bool keepSubscriberReferenceAlive) =>
            InternalSubscribe(action, threadOption, keepSubscriberReferenceAlive, null);

        public virtual void Publish() =>
            InternalPublish(d => ((Action)d)(), _ => true);

        public virtual void Unsubscribe(Action subscriber) => InternalUnsubscribe(subscriber);
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action) =>
            Subscribe(action, ThreadOption.PublisherThread);

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption) =>
            Subscribe(action, threadOption, false);

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive) =>
            Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);

        /// <summary>A null filter lets every payload through.</summary>
        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter) =>
            InternalSubscribe(action, threadOption, keepSubscriberReferenceAlive, filter);

        public virtual void Publish(TPayload payload) =>
            InternalPublish(d => ((Action<TPayload>)d)(payload), f => ((Predicate<TPayload>)f)(payload));

        public virtual void Unsubscribe(Action<TPayload> subscriber) => InternalUnsubscribe(subscriber);
    }
}
