/*
 * Server configuration settings: version, syslog target, host address and port, SNMP manager
 * address, replica, primary and secondary Mongo addresses, Oracle connection values and server
 * start time. Every setting, ports included, is a string, so callers must parse numeric values
 * themselves.
 */
using Infrastructure.Common.Interfaces.WFM;
using System;

namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IConfigrationType
    {
         String Version { get; set; }
         String Syslog { get; set; }
         String SyslogIp { get; set; }
         String SyslogPort { get; set; }
         String HostIp { get; set; }
         String HostPort { get; set; }
         String SnmpManagerIp { get; set; }
         String Replica { get; set; }
         String MongoPrimaryIp { get; set; }
         String MongoSecondaryIp { get; set; }
         String OracleHost { get; set; }
         String OraclePort { get; set; }
         String OracleServiceName { get; set; }
         String OracleUsername { get; set; }
         String OraclePassword { get; set; }
         String ServerStartTime { get; set; }
    }
}
