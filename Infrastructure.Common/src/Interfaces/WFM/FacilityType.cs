/*
 * Describes a facility with name, owner, description, ex_time and locations. SiteId binds to
 * site_id as one untyped id, so a facility names a single site, while SiteType lists many
 * facilities.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class FacilityType :IFacilityType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        [JsonProperty("site_id")]
        public object SiteId { get; set; }
        public string Name { get; set; }
        [JsonProperty("ex_time")]
        public string ExTime { get; set; }
        public ICollection<LocationOutputPair> Location { get; set; }
        public string Owner { get; set; }
        public string Description { get; set; }
    }
}
