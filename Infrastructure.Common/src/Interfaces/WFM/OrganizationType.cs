/*
 * Describes an organisation record whose keys are upper-case snake names. It covers SIP and admin
 * suffixes, recording and encryption settings, primary and secondary site ids, total and available
 * quantities, key version, type, creation time, demo expiration and the strong dispatch pass
 * setting. Every field is a string, including the quantities and the yes-or-no flags, so callers
 * parse them themselves.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class OrganizationType : IOrganizationType
    {
        public string Id { get; set; }
        public string Location { get; set; }
        public string Key { get; set; }
        [JsonProperty("SIP_SUFFIX")]
        public string SipSuffix { get; set; }
        /// <summary>
        /// This attribute still applies to RecordProtection below, because a blank line does not
        /// separate an attribute from its member.
        /// </summary>
        [JsonProperty("RECORD_PROTECTION")]

        public string RecordProtection { get; set; }
        public string Portal { get; set; }
        [JsonProperty("ADMIN_SUFFIX")]
        public string AdminSuffix { get; set; }
        [JsonProperty("PRIMARY_SITE_ID")]
        public string PrimarySiteId { get; set; }
        [JsonProperty("SECONDARY_SITE_ID")]
        public string SecondarySiteId { get; set; }
        [JsonProperty("IS_RECORDED")]
        public string IsRecorded { get; set; }
        [JsonProperty("IS_ENCRYPTED")]
        public string IsEncrypted { get; set; }
        public string Qty { get; set; }
        /// <summary>
        /// The key must keep exactly this spelling to match existing JSON; changing it silently
        /// leaves the property null on reads.
        /// </summary>
        [JsonProperty("AVAILBLE_QTY")]
        public string AvailbleQty { get; set; }
        [JsonProperty("DISPATCHER_QTY")]
        public string DispatcherQty { get; set; }
        [JsonProperty("DISPATCHER_AVAILBLE_QTY")]
        public string DispatcherAvailbleQty { get; set; }
        [JsonProperty("ENCRYPTION_KEYS_VERSION")]
        public string EncryptionKeysVersion { get; set; }
        public string Type { get; set; }
        [JsonProperty("CREATION_TIME")]
        public string CreationTime { get; set; }
        [JsonProperty("DEMO_EXPIRATION")]
        public string DemoExpiration { get; set; }
        [JsonProperty("STRONG_DISPATCH_PASS")]
        public string StrongDispatchPass { get; set; }
    }
}
