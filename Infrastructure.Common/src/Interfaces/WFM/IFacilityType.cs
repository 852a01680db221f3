/*
 * A facility under a single site id, not a collection as in branches and clients, with name,
 * ExTime string, latitude/longitude points, owner and description.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IFacilityType
    {
        Object Id { get; set; }
        Object SiteId { get; set; }
        String Name { get; set; }
        String ExTime { get; set; }
        ICollection<LocationOutputPair> Location { get; set; }
        String Owner { get; set; }
        String Description { get; set; }
    }
}
