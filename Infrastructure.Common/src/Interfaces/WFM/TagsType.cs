/*
 * Pairs a tag collection with a nullable org id, serialized by Newtonsoft.Json under the keys tags
 * and org_id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class TagsType : ITagsType
    {
        [JsonProperty("tags")]
        public ICollection<string> Tags { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
    }
}
