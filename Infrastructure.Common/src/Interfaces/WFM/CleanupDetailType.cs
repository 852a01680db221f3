/*
 * Holds one collection's cleanup result, mapped to and from JSON under snake_case names; both
 * counts are nullable, so either may be absent.
 */
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class CleanupDetailType : ICleanupDetailType
    {
        [JsonProperty("collection_name")]
        public string CollectionName { get; set; }
        [JsonProperty("total_records")]
        public int? TotalRecords { get; set; }
        [JsonProperty("deleted_count")]
        public int? DeletedCount { get; set; }
    }
}
