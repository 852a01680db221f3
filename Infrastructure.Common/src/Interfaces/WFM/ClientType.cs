/*
 * Describes a client with name, logo, owner, description, ex_time and locations. It lists its
 * branches as raw branch_id values and as typed BranchType objects, the same way AreaType lists
 * clients.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ClientType :IClientType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("branch_id")]
        public ICollection<object> BranchId { get; set; }
        public ICollection<BranchType> Branch { get; set; }
        [JsonProperty("ex_time")]
        public string ExTime { get; set; }
        public ICollection<LocationOutputPair> Location { get; set; }
        public string Logo { get; set; }
        public string Name { get; set; }
        public string Owner { get; set; }
        public string Description { get; set; }
    }
}
