/*
 * A user key, its resolved user, a location collection and the last location date, typed object.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IUserLocationType
    {
        string UserId { get; set; }
        WfmUserType User { get; set; }
        ICollection<LocationOutputPair> Location { get; set; }
        object LastLocationDate { get; set; }
    }
}
