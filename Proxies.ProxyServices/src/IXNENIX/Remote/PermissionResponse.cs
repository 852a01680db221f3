/*
 * Reads one permission entry of a role: the resource and console type it applies to, its bit
 * options, and one flag per kind of access. Each value is mapped from a snake_case JSON key.
 */
using Newtonsoft.Json;
using Infrastructure.Common.Enums;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class PermissionResponse
    {
        [JsonProperty("resource_id")]
        public string ResourceId { get; set; }

        /// <summary>
        /// Json.NET reads an enum from either its integer value or its name string.
        /// </summary>
        [JsonProperty("console_type")]
        public IxnenixConsoleType ConsoleType { get; set; }

        [JsonProperty("options")]
        public IxnenixBitOptions BitOptions { get; set; }

        /// <summary>
        /// Any access flag the JSON leaves out stays false.
        /// </summary>
        [JsonProperty("get_access")]
        public bool GetAccess { get; set; }

        [JsonProperty("post_access")]
        public bool PostAccess { get; set; }

        [JsonProperty("put_access")]
        public bool PutAccess { get; set; }

        [JsonProperty("delete_access")]
        public bool DeleteAccess { get; set; }

        [JsonProperty("batch_access")]
        public bool BatchAccess { get; set; }

        [JsonProperty("himpact_access")]
        public bool HimpactAccess { get; set; }

        [JsonProperty("patch_access")]
        public bool PatchAccess { get; set; }

    }
}
