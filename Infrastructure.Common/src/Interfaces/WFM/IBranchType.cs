/*
 * A branch with an id, its sites as both id and SiteType collections, a name, an ExTime string,
 * latitude/longitude points, an owner and a description.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IBranchType
    {
        Object  Id             { get; set; }

        ICollection<Object> SiteId     { get; set; }

        ICollection<SiteType> Site       { get; set; }

        String  Name           { get; set; }

        String  ExTime         { get; set; }

        ICollection<LocationOutputPair> Location { get; set; }

        String  Owner          { get; set; }

        String  Description    { get; set; }
    }
}
