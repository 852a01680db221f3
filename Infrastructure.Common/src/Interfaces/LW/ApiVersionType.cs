/*
 * Server version record read from JSON. Its identifier binds to the "_id" key and is typed object,
 * so that value has no fixed shape.
 */
using Newtonsoft.Json;
using System;

namespace Infrastructure.Common.Interfaces.LW
{
    public class ApiVersionType : IApiVersionType
    {
        [JsonProperty("_id")]
        public object Id { get; set; }
        public string ServerVersion { get; set; }
        public string Remarks { get; set; }
        public DateTimeOffset? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public LoneWorkerUserType CreatedUser { get; set; }
    }
}
