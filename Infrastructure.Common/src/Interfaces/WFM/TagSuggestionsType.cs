/*
 * Stores an organisation's list of suggested tags as one document. It has created, updated and
 * deleted timestamps, each with the acting user's id beside an optional expanded user, and an
 * IsDeleted flag.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class TagSuggestionsType : ITagSuggestionsType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        /// <summary>
        /// Null when the key is absent, while an empty JSON array yields an empty collection.
        /// </summary>
        public ICollection<string> Tags { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        [JsonProperty("org_id")]
        public int? OrgId { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
        public string UpdatedBy { get; set; }
        public WfmUserType UpdatedUser { get; set; }
        public string DeletedBy { get; set; }
        public WfmUserType DeletedUser { get; set; }
        public bool? IsDeleted { get; set; }
    }
}
