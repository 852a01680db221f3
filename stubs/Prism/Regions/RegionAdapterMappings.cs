// Stand-in for Prism (Prism.Regions), written for this project: which adapter makes the region for which
// host control type, and the adapters for the plain WPF hosts.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prism.Regions
{
    public class RegionAdapterMappings
    {
        private readonly Dictionary<Type, IRegionAdapter> _mappings = new Dictionary<Type, IRegionAdapter>();

        public void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            if (controlType == null) throw new ArgumentNullException(nameof(controlType));
            if (adapter == null) throw new ArgumentNullException(nameof(adapter));
            if (_mappings.ContainsKey(controlType))
                throw new InvalidOperationException($"An adapter is already mapped to {controlType}.");
            _mappings[controlType] = adapter;
        }

        /// <summary>The adapter mapped to the type or, failing that, to its nearest base type.</summary>
        public IRegionAdapter GetMapping(Type controlType)
        {
            for (Type t = controlType; t != null; t = t.BaseType)
            {
                if (_mappings.TryGetValue(t, out IRegionAdapter adapter))
                    return adapter;
            }
            throw new KeyNotFoundException($"No region adapter is mapped to {controlType}.");
        }
    }

    /// <summary>Shows the region's first view as the control's content.</summary>
    public class ContentControlRegionAdapter : RegionAdapterBase<ContentControl>
    {
        public ContentControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, ContentControl regionTarget)
        {
            if (regionTarget.Content != null)
                throw new InvalidOperationException("A ContentControl that hosts a region must have no content of its own.");
            region.Views.CollectionChanged += (s, e) => regionTarget.Content = region.Views.FirstOrDefault();
        }

        protected override IRegion CreateRegion() => new AllActiveRegion();
    }

    /// <summary>Shows every view of the region as the control's items.</summary>
    public class ItemsControlRegionAdapter : RegionAdapterBase<ItemsControl>
    {
        public ItemsControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, ItemsControl regionTarget)
        {
            if (regionTarget.Items.Count > 0)
                throw new InvalidOperationException("An ItemsControl that hosts a region must have no items of its own.");
            regionTarget.ItemsSource = region.Views;
        }

        protected override IRegion CreateRegion() => new AllActiveRegion();
    }

    /// <summary>Shows every view of the region as the selector's items, the first added one selected.</summary>
    public class SelectorRegionAdapter : RegionAdapterBase<Selector>
    {
        public SelectorRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, Selector regionTarget)
        {
            if (regionTarget.Items.Count > 0)
                throw new InvalidOperationException("A Selector that hosts a region must have no items of its own.");
            regionTarget.ItemsSource = region.Views;
            region.Views.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add && regionTarget.SelectedItem == null)
                    regionTarget.SelectedItem = e.NewItems[0];
            };
        }

        protected override IRegion CreateRegion() => new AllActiveRegion();
    }
}
