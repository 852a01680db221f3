// Stand-in for Prism (Prism.Regions), written for this project: a named place in the shell that holds views.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Prism.Regions
{
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        bool Contains(object value);
    }

    public interface IRegion
    {
        string Name { get; set; }

        /// <summary>The views, in the order they were added; adapters mirror its changes into the host control.</summary>
        IViewsCollection Views { get; }

        IRegionManager Add(object view);

        void Remove(object view);

        void RemoveAll();
    }
}
