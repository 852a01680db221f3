/*
 * Describes a site: name, owner, description, ExTime as a string, an object-typed branch key and
 * locations. Its object-typed facility keys and its resolved facilities are kept as separate
 * collections.
 */
using System.Collections.Generic;


namespace Infrastructure.Common.Interfaces.WFM 
{
    public interface ISiteType
    {
        object Id { get; set; }
        string Name { get; set; }

        object BranchId { get; set; }

        ICollection<object> FacilityId { get; set; }

        ICollection<FacilityType> Facility { get; set; }

        string ExTime { get; set; }

        ICollection<LocationOutputPair> Location { get; set; }

        string Owner { get; set; }
        string Description { get; set; }
    }
}
