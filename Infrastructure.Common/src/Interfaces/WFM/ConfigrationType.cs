/*
 * Holds server configuration as flat strings. It covers the version, syslog, host and SNMP manager
 * addresses, a replica setting, primary and secondary Mongo addresses, Oracle connection details
 * and the server start time. Ports are strings too, so callers parse them before use.
 */
using System;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ConfigrationType : IConfigrationType
    {
        public string Version { get; set; }
        public string Syslog { get; set; }
        /// <summary>
        /// Each snake_case key must match the JSON; renaming a key string breaks both reading and
        /// writing of that field.
        /// </summary>
        [JsonProperty("syslog_ip")]
        public string SyslogIp { get; set; }
        [JsonProperty("syslog_port")]
        public string SyslogPort { get; set; }
        [JsonProperty("host_ip")]
        public string HostIp { get; set; }
        [JsonProperty("host_port")]
        public string HostPort { get; set; }
        [JsonProperty("snmp_manager_ip")]
        public string SnmpManagerIp { get; set; }
        public string Replica { get; set; }
        [JsonProperty("mongo_primary_ip")]
        public string MongoPrimaryIp { get; set; }
        [JsonProperty("mongo_secondary_ip")]
        public string MongoSecondaryIp { get; set; }
        [JsonProperty("oracle_host")]
        public string OracleHost { get; set; }
        [JsonProperty("oracle_port")]
        public string OraclePort { get; set; }
        [JsonProperty("oracle_service_name")]
        public string OracleServiceName { get; set; }
        [JsonProperty("oracle_username")]
        public string OracleUsername { get; set; }
        /// <summary>
        /// No attribute excludes this property, so it is written out with the other fields whenever
        /// the object is serialized.
        /// </summary>
        [JsonProperty("oracle_password")]
        public string OraclePassword { get; set; }
        [JsonProperty("server_start_time")]
        public string ServerStartTime { get; set; }
    }
}
