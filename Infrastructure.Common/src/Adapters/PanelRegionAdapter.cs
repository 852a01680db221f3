/*
 * Lets a Prism region be hosted by any WPF Panel by copying changes in the region's view
 * collection into the panel's Children. Regions made for panels are all-active, so every added
 * view is shown at once.
 */
using Prism.Regions;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Infrastructure.Common.Adapters
{
    public class PanelRegionAdapter : RegionAdapterBase<Panel>
    {
        public PanelRegionAdapter(IRegionBehaviorFactory behaviorFactory)
            : base(behaviorFactory) { }

        protected override void Adapt(IRegion region, Panel regionTarget)
        {
            region.Views.CollectionChanged += (s, e) =>
            {
                // Only Add and Remove are copied into Children. Other actions, such as Reset,
                // leave Children as it is.
                if (e.Action == NotifyCollectionChangedAction.Add)
                    foreach (FrameworkElement element in e.NewItems)
                        regionTarget.Children.Add(element);

                else if (e.Action == NotifyCollectionChangedAction.Remove)
                    foreach (FrameworkElement element in e.OldItems)
                        regionTarget.Children.Remove(element);

            };
        }

        protected override IRegion CreateRegion()
        {
            return new AllActiveRegion();
        }
    }
}
