/*
 * One reseller node in a tree: ParentId points up, and Children nests further ResellerType
 * objects, so the JSON can hold any depth.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ResellerType : IResellerType
    {
        public int? Id { get; set; }
		public string Name { get; set; }
        [JsonProperty("PARENT_ID")]
        public int? ParentId { get; set; }
        [JsonProperty("CRM_ID")]
        public string CrmId { get; set; }
        public ICollection<ResellerType> Children { get; set; }
    }
}
