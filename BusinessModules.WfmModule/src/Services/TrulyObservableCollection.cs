/*
 * Extends ObservableCollection so that a property change on any item it holds is raised again as a
 * Replace notification at that item's index. The same change also fires ItemAnyPropertyChanged
 * with the property name. The collection's own change event attaches the item handler as items
 * arrive and detaches it as they leave. ClearItems detaches first, because a Reset notification
 * carries no old items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace BusinessModules.WfmModule.Services
{
    public sealed class TrulyObservableCollection<T> : ObservableCollection<T> where T : INotifyPropertyChanged
    {
        public TrulyObservableCollection()
        {
            CollectionChanged += FullObservableCollectionCollectionChanged;
        }

        /// <summary>
        /// Chaining to this() attaches the change handler before the loop adds anything, so seeded
        /// items get hooked too.
        /// </summary>
        public TrulyObservableCollection(IEnumerable<T> pItems) : this()
        {
            foreach (var item in pItems)
            {
                this.Add(item);
            }
        }

        private void FullObservableCollectionCollectionChanged(object sender,
            NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // An item added twice is hooked twice, so each of its property changes then
                // notifies twice.
                foreach (Object item in e.NewItems)
                {
                    ((INotifyPropertyChanged)item).PropertyChanged +=
                                                       ItemPropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Object item in e.OldItems)
                {
                    ((INotifyPropertyChanged)item).PropertyChanged -=
                                                   ItemPropertyChanged;
                }
            }
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.PropertyChanged -= ItemPropertyChanged;
            }
            base.ClearItems();
        }

        private void ItemPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            // The changed item is both the old and new value. For example, an item at index 2
            // changing Name gives Replace at index 2, then ItemAnyPropertyChanged(item, "Name").
            // IndexOf returns the first match.
            var args = new NotifyCollectionChangedEventArgs(
                NotifyCollectionChangedAction.Replace, sender, sender, this.IndexOf((T)sender));
            OnCollectionChanged(args);
            ItemAnyPropertyChanged?.Invoke(sender, e.PropertyName);
        }

        public delegate void NotifyCollectionItemPropertyChangedEventHandler(
            object itemSender, string propertyName);
        public event NotifyCollectionItemPropertyChangedEventHandler
                                                     ItemAnyPropertyChanged;
    }
}
