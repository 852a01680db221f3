/*
 * Describes a branch by name, owner, description, ex_time and locations. It lists its sites both
 * as raw site_id values and as typed SiteType objects, while each SiteType points back to a single
 * branch.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class BranchType :IBranchType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("site_id")]
        public ICollection<object> SiteId { get; set; }
        public ICollection<SiteType> Site { get; set; }        
        public string Name { get; set; }
        [JsonProperty("ex_time")]
        public string ExTime { get; set; }
        public ICollection<LocationOutputPair> Location { get; set; }
        public string Owner { get; set; }
        public string Description { get; set; }
    }
}
