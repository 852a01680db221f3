/*
 * A client with an id, branches as id and BranchType collections, an ExTime string,
 * latitude/longitude points, a logo string, name, owner and description.
 */
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IClientType
    {
        Object Id { get; set; }

        ICollection<Object> BranchId { get; set; }

        ICollection<BranchType> Branch { get; set; }

        String ExTime { get; set; }

        ICollection<LocationOutputPair> Location { get; set; }

        String Logo { get; set; }

        String Name { get; set; }

        String Owner { get; set; }

        String Description { get; set; }
    }
}
