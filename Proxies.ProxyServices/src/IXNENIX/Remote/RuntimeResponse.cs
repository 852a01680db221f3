/*
 * Reads a client's runtime details: state, client type, last registration time, client and
 * protocol versions, and device model, OS and firmware data. UserState, ClientType and OsType are
 * enums, which Json.NET fills from either a number or a name string.
 */
using Newtonsoft.Json;
using IprsHandler;
using System;
using Infrastructure.Common.Enums;

namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class RuntimeResponse
    {
        [JsonProperty("state")]
        public UserState State { get; set; }

        [JsonProperty("clientType")]
        public ClientType ClientType { get; set; }

        /// <summary>
        /// Nullable, so a missing or null lastRegistrationTime leaves it null instead of
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("lastRegistrationTime")]
        public DateTime? LastRegistrationTime { get; set; }

        [JsonProperty("clientVersion")]
        public string ClientVersion { get; set; }

        [JsonProperty("protocolVersion")]
        public string ProtocolVersion { get; set; }

        [JsonProperty("model_name")]
        public string ModelName { get; set; }

        [JsonProperty("os_version")]
        public string OsVersion { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        /// <summary>
        /// The key is spelled manufacture, and the JSON must use that exact key for the value to be
        /// read.
        /// </summary>
        [JsonProperty("manufacture")]
        public string Manufacture { get; set; }

        [JsonProperty("os_type")]
        public OsType OsType { get; set; }

        [JsonProperty("memory")]
        public string Memory { get; set; }

        [JsonProperty("fw_version")]
        public string FwVersion { get; set; }

        [JsonProperty("build_type")]
        public string BuildType { get; set; }

        [JsonProperty("fcm")]
        public string Fcm { get; set; }
    }
}
