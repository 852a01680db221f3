// Stand-in for Prism (Prism.Regions), written for this project: the shell's set of named regions.
using System.Collections.Generic;

namespace Prism.Regions
{
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }

        /// <summary>Adds the view to the named region; the region must exist.</summary>
        IRegionManager AddToRegion(string regionName, object view);
    }

    public interface IRegionCollection : IEnumerable<IRegion>
    {
        IRegion this[string regionName] { get; }

        void Add(IRegion region);

        bool Remove(string regionName);

        bool ContainsRegionWithName(string regionName);
    }
}
