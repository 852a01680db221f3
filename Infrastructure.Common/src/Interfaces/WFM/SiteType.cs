/*
 * Describes a site with name, owner, description, ex_time and locations. It points to one branch
 * through branch_id and lists its facilities as raw facility_id values and as typed FacilityType
 * objects, which mirrors how BranchType lists its sites.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class SiteType :ISiteType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }        
        public string Name { get; set; }
        [JsonProperty("branch_id")]
        public object BranchId { get; set; }
        [JsonProperty("facility_id")]
        public ICollection<object> FacilityId { get; set; }
        public ICollection<FacilityType> Facility { get; set; }
        [JsonProperty("ex_time")]
        public string ExTime { get; set; }
        public ICollection<LocationOutputPair> Location { get; set; }
        public string Owner { get; set; }
        public string Description { get; set; }
    }
}
