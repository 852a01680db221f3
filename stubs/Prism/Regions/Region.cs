// Stand-in for Prism (Prism.Regions), written for this project: regions and their view lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Prism.Regions
{
    public class Region : IRegion
    {
        private readonly ViewsCollection _views = new ViewsCollection();
        private string _name;

        public string Name
        {
            get => _name;
            set
            {
                if (_name != null && _name != value)
                    throw new InvalidOperationException($"The region is already named '{_name}'.");
                _name = value;
            }
        }

        public IViewsCollection Views => _views;

        public IRegionManager RegionManager { get; set; }

        public virtual IRegionManager Add(object view)
        {
            if (view == null) throw new ArgumentNullException(nameof(view));
            if (_views.Contains(view))
                throw new InvalidOperationException("The view is already in the region.");
            // Unlike Prism's Region, Add keeps views in insertion order rather than sorting them
            // by sort hint, and does not set the region manager attached property on the view.
            _views.Items.Add(view);
            return RegionManager;
        }

        public virtual void Remove(object view)
        {
            if (!_views.Items.Remove(view))
                throw new ArgumentException("The view is not in the region.", nameof(view));
        }

        /// <summary>Removes the views one by one, so each removal is reported.</summary>
        public void RemoveAll()
        {
            foreach (var view in _views.Items.ToList())
                _views.Items.Remove(view);
        }

        private sealed class ViewsCollection : IViewsCollection
        {
            public readonly ObservableCollection<object> Items = new ObservableCollection<object>();

            public ViewsCollection()
            {
                Items.CollectionChanged += (s, e) => CollectionChanged?.Invoke(this, e);
            }

            public event NotifyCollectionChangedEventHandler CollectionChanged;

            public bool Contains(object value) => Items.Contains(value);

            public IEnumerator<object> GetEnumerator() => Items.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    /// <summary>A region whose views are all shown at once.</summary>
    public class AllActiveRegion : Region
    {
    }
}
