/*
 * Turns an ObservableCollection's change events into Rx streams of added or removed items, and
 * offers a bulk remove by predicate. Each subscription to Added or Removed attaches its own
 * CollectionChanged handler and detaches it when disposed. Nothing is emitted for Reset or Move,
 * so Clear shows up in neither stream.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Linq;

namespace Infrastructure.Common.Extensions
{
    public static class ObservableCollectionEx
    {
        public static IObservable<List<T>> Added<T>(this ObservableCollection<T> self)
        {
            // Replace counts as an add of the new items, while Removed reports the old items of
            // the same event. The Count check drops events with no new items, including a null
            // list.
            return Observable.FromEvent<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                                 handler => (sender, args) => handler(args),
                                 handler => self.CollectionChanged += handler,
                                 handler => self.CollectionChanged -= handler)
                             .Where(args => args.Action == NotifyCollectionChangedAction.Add ||
                                            args.Action == NotifyCollectionChangedAction.Replace)
                             .Where(args => args.NewItems?.Count > 0)
                             .Select(args => args.NewItems.Cast<T>().ToList());
        }

        public static IObservable<List<T>> Removed<T>(this ObservableCollection<T> self)
        {
            // Mirrors Added but reads OldItems, so a Replace yields the items that were swapped
            // out.
            return Observable.FromEvent<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                                 handler => (sender, args) => handler(args),
                                 handler => self.CollectionChanged += handler,
                                 handler => self.CollectionChanged -= handler)
                             .Where(args => args.Action == NotifyCollectionChangedAction.Remove ||
                                            args.Action == NotifyCollectionChangedAction.Replace)
                             .Where(args => args.OldItems?.Count > 0)
                             .Select(args => args.OldItems.Cast<T>().ToList());
        }

        /// <summary>
        /// Returns how many items were removed. Example: [1, 2, 3, 4] with an even test removes
        /// index 3, then index 1, leaving [1, 3] and returning 2.
        /// </summary>
        public static int RemoveWhere<T>(this ObservableCollection<T> self, System.Func<T, bool> predicate)
        {
            int removed = 0;

            //Iterate your collection in a reversed order. This gives you the ability to remove items (when required) and keep the loop iterating correctly
            for (int i = self.Count() - 1; i >= 0; i--)
            {
                if (predicate(self[i]))
                {
                    // Each RemoveAt raises its own Remove event, so a Removed subscriber gets one
                    // single-item list per match.
                    self.RemoveAt(i);
                    removed++;
                }
            }

            return removed;
        }
    }
}
