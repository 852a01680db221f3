/*
 * Holds an API version string with remarks and creation audit fields, and Id binds to the JSON key
 * _id as an untyped object.
 */
using Newtonsoft.Json;
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ApiVersionType :IApiVersionType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        public string ApiVersion { get; set; }
        public string Remarks { get; set; }

        public DateTimeOffset? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public WfmUserType CreatedUser { get; set; }
    }
}
