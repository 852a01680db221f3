/*
 * Stores an organisation's incident types as one document. It has created, updated and deleted
 * timestamps, and the acting user's id for each sits beside an optional expanded user.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class IncidenceType : IIncidenceType
    {
        /// <summary>
        /// Typed as object, so any JSON token, such as a string or a nested object, can land here.
        /// </summary>
        [JsonProperty("_id")]
        public object Id { get; set; }
        public ICollection<IncidenceTypesOutputPair> Types{get;set;}
        public DateTimeOffset? CreatedAt{get;set;}
        public DateTimeOffset? UpdatedAt{get;set;}
        public DateTimeOffset? DeletedAt{get;set;}
        [JsonProperty("org_id")]
        public int? OrgId{get;set;}
        public string CreatedBy{get;set;}
        public WfmUserType CreatedUser{get;set;}
        public string UpdatedBy{get;set;}
        public WfmUserType UpdatedUser{get;set;}
        public string DeletedBy{get;set;}
        public WfmUserType DeletedUser{get;set;}
        public bool? IsDeleted { get; set; }
    }
}
