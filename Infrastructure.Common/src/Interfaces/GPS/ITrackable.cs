using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.GPS
{
    /// <summary>
    /// Supplies the ids of the GPS targets.
    /// </summary>
    public interface ITrackable
    {

        /// <summary>
        /// Gets a collection of target ids for Gps
        /// </summary>
        /// <returns>The list of all targets ID's</returns>
        IEnumerable<ulong> GetTargetIds();

    }
}
