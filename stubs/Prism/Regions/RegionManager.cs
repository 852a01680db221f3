// Stand-in for Prism (Prism.Regions), written for this project: the region manager and its attached
// properties. A host control that names a region (RegionName) gets that region, made by the adapter mapped to
// its type, once a region manager is set on it or on an element above it (the RegionManager property is
// inherited down the element tree).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using CommonServiceLocator;

namespace Prism.Regions
{
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager),
            new PropertyMetadata(null, (d, e) => TryCreateRegion(d)));

        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, (d, e) => TryCreateRegion(d)));

        // The region a host has been given, so it is made only once.
        private static readonly DependencyProperty HostedRegionProperty = DependencyProperty.RegisterAttached(
            "HostedRegion", typeof(IRegion), typeof(RegionManager), new PropertyMetadata(null));

        // Hosts that named a region before a manager (or the adapter mappings) could be found: UpdateRegions retries them.
        private static readonly List<WeakReference> PendingHosts = new List<WeakReference>();

        public RegionManager()
        {
            Regions = new RegionCollection();
        }

        public IRegionCollection Regions { get; }

        public IRegionManager AddToRegion(string regionName, object view)
        {
            if (!Regions.ContainsRegionWithName(regionName))
                throw new ArgumentException($"The region manager does not contain the region '{regionName}'.", nameof(regionName));
            return Regions[regionName].Add(view);
        }

        public static string GetRegionName(DependencyObject regionTarget) =>
            (string)regionTarget.GetValue(RegionNameProperty);

        public static void SetRegionName(DependencyObject regionTarget, string regionName) =>
            regionTarget.SetValue(RegionNameProperty, regionName);

        public static IRegionManager GetRegionManager(DependencyObject target) =>
            (IRegionManager)target.GetValue(RegionManagerProperty);

        public static void SetRegionManager(DependencyObject target, IRegionManager value) =>
            target.SetValue(RegionManagerProperty, value);

        /// <summary>Makes the regions whose hosts were waiting for a region manager.</summary>
        public static void UpdateRegions()
        {
            List<DependencyObject> hosts;
            lock (PendingHosts)
            {
                hosts = new List<DependencyObject>();
                foreach (var weak in PendingHosts)
                    if (weak.Target is DependencyObject d) hosts.Add(d);
                PendingHosts.Clear();
            }
            foreach (var host in hosts)
                TryCreateRegion(host);
        }

        private static void TryCreateRegion(DependencyObject host)
        {
            string regionName = GetRegionName(host);
            if (regionName == null || host.GetValue(HostedRegionProperty) != null)
                return;

            IRegionManager manager = FindRegionManager(host);
            RegionAdapterMappings mappings = manager == null ? null : FindMappings();
            if (mappings == null)
            {
                lock (PendingHosts)
                {
                    PendingHosts.RemoveAll(w => !w.IsAlive || ReferenceEquals(w.Target, host));
                    PendingHosts.Add(new WeakReference(host));
                }
                return;
            }

            IRegion region = mappings.GetMapping(host.GetType()).Initialize(host, regionName);
            if (region is Region r) r.RegionManager = manager;
            host.SetValue(HostedRegionProperty, region);
            manager.Regions.Add(region);
        }

        // The inherited value, or the nearest one up the logical or visual tree where inheritance does not reach.
        private static IRegionManager FindRegionManager(DependencyObject host)
        {
            for (DependencyObject d = host; d != null; d = LogicalTreeHelper.GetParent(d) ?? (d is Visual ? VisualTreeHelper.GetParent(d) : null))
            {
                if (GetRegionManager(d) is IRegionManager manager)
                    return manager;
            }
            return null;
        }

        private static RegionAdapterMappings FindMappings()
        {
            if (!ServiceLocator.IsLocationProviderSet) return null;
            try
            {
                return ServiceLocator.Current.GetInstance<RegionAdapterMappings>();
            }
            catch (ActivationException)
            {
                return null;
            }
        }

        private sealed class RegionCollection : IRegionCollection
        {
            private readonly List<IRegion> _regions = new List<IRegion>();

            public IRegion this[string regionName] =>
                _regions.Find(r => r.Name == regionName)
                ?? throw new KeyNotFoundException($"The region manager does not contain the region '{regionName}'.");

            public void Add(IRegion region)
            {
                if (region.Name == null)
                    throw new InvalidOperationException("A region must have a name to be added to the region manager.");
                if (ContainsRegionWithName(region.Name))
                    throw new ArgumentException($"The region manager already contains the region '{region.Name}'.");
                _regions.Add(region);
            }

            public bool Remove(string regionName) => _regions.RemoveAll(r => r.Name == regionName) > 0;

            public bool ContainsRegionWithName(string regionName) => _regions.Exists(r => r.Name == regionName);

            public IEnumerator<IRegion> GetEnumerator() => _regions.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
