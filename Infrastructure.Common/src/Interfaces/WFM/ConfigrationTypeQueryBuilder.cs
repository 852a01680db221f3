/*
 * Builds the GraphQL selection set for the server's configuration record, whose fields are all
 * flat scalars: logging, host, manager, replica, database settings, version and start time. Each
 * With method adds one field through the base class, optionally under an alias and with include or
 * skip directives. Each Except method removes that field again by name. Both return this same
 * builder, so calls chain. WithAllFields uses AllFieldMetadata instead of these methods, so the
 * table and the method strings must stay in step. The constructor passes no operation type, so
 * Build renders only a braced selection set, ready to nest or wrap.
 */
using System.Collections.Generic;
using System.Composition;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Builder for the server's "ConfigrationType". The spelling is used in the type name and in
    /// TypeName and must match the schema as written, so it must not be corrected here alone.
    /// </summary>
    public class ConfigrationTypeQueryBuilder : GraphQlQueryBuilder<ConfigrationTypeQueryBuilder>
    {
        /// <summary>
        /// Must match the schema type name exactly, spelling included.
        /// </summary>
        protected override string TypeName => "ConfigrationType";

        /// <summary>
        /// The base class walks this list when WithAllFields is called; no entry names a nested
        /// builder type, so each one is added as a plain field.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The selection is keyed by the alias when one is given, so a second call with a different
        /// alias adds another copy of the field instead of replacing the first; null include and
        /// skip slots are dropped before rendering.
        /// </summary>
        public ConfigrationTypeQueryBuilder WithVersion(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The trailing null means the field is sent with no arguments.
            return WithScalarField("version", alias, new GraphQlDirective[] { include, skip }, null);

        }
        /// <summary>
        /// Removes every selection of the field, whatever alias it was added under, and does
        /// nothing if the field was never selected.
        /// </summary>
        public ConfigrationTypeQueryBuilder ExceptVersion()
        {
            return ExceptField("version");
        }
        public ConfigrationTypeQueryBuilder WithSyslog(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("syslog", alias, new GraphQlDirective[] { include, skip }, null);

        }
        /// <summary>
        /// Except calls trim a selection that already exists: called before WithAllFields, the
        /// field comes back when WithAllFields runs.
        /// </summary>
        public ConfigrationTypeQueryBuilder ExceptSyslog()
        {
            return ExceptField("syslog");
        }
        /// <summary>
        /// The snake_case strings in these methods are what is sent to the server; renaming a
        /// method changes nothing on the wire, while changing a string changes the query.
        /// </summary>
        public ConfigrationTypeQueryBuilder WithSyslogIp(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("syslog_ip", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptSyslogIp()
        {
            return ExceptField("syslog_ip");
        }
        public ConfigrationTypeQueryBuilder WithSyslogPort(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("syslog_port", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptSyslogPort()
        {
            return ExceptField("syslog_port");
        }
        public ConfigrationTypeQueryBuilder WithHostIp(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("host_ip", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptHostIp()
        {
            return ExceptField("host_ip");
        }
        public ConfigrationTypeQueryBuilder WithHostPort(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("host_port", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptHostPort()
        {
            return ExceptField("host_port");
        }
        public ConfigrationTypeQueryBuilder WithSnmpManagerIp(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("snmp_manager_ip", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptSnmpManagerIp()
        {
            return ExceptField("snmp_manager_ip");
        }
        /// <summary>
        /// Like the others, this returns the builder itself, so a selection such as
        /// WithReplica().WithVersion() builds up one call at a time.
        /// </summary>
        public ConfigrationTypeQueryBuilder WithReplica(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("replica", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptReplica()
        {
            return ExceptField("replica");
        }
        public ConfigrationTypeQueryBuilder WithMongoPrimaryIp(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("mongo_primary_ip", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptMongoPrimaryIp()
        {
            return ExceptField("mongo_primary_ip");
        }
        public ConfigrationTypeQueryBuilder WithMongoSecondaryIp(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("mongo_secondary_ip", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptMongoSecondaryIp()
        {
            return ExceptField("mongo_secondary_ip");
        }
        public ConfigrationTypeQueryBuilder WithOracleHost(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("oracle_host", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptOracleHost()
        {
            return ExceptField("oracle_host");
        }
        public ConfigrationTypeQueryBuilder WithOraclePort(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("oracle_port", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptOraclePort()
        {
            return ExceptField("oracle_port");
        }
        public ConfigrationTypeQueryBuilder WithOracleServiceName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("oracle_service_name", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptOracleServiceName()
        {
            return ExceptField("oracle_service_name");
        }
        public ConfigrationTypeQueryBuilder WithOracleUsername(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("oracle_username", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptOracleUsername()
        {
            return ExceptField("oracle_username");
        }
        /// <summary>
        /// The result includes the value of this field whenever it is selected. A caller that
        /// builds the selection from AllFields gets it too, unless ExceptOraclePassword is called.
        /// </summary>
        public ConfigrationTypeQueryBuilder WithOraclePassword(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("oracle_password", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptOraclePassword()
        {
            // Removes the password field from a selection that started from all fields.
            return ExceptField("oracle_password");
        }
        /// <summary>
        /// Example: new
        /// ConfigrationTypeQueryBuilder().WithVersion().WithServerStartTime("started").Build()
        /// gives a compact selection such as {version started:server_start_time}, the alias written
        /// before the field name with a colon.
        /// </summary>
        public ConfigrationTypeQueryBuilder WithServerStartTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("server_start_time", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ConfigrationTypeQueryBuilder ExceptServerStartTime()
        {
            return ExceptField("server_start_time");
        }

        /// <summary>
        /// No operation type or name is passed, so Build never writes a header here; the public
        /// parameterless form also lets the base class create this builder by reflection when
        /// another builder's metadata names it.
        /// </summary>
        public ConfigrationTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// Every field here is a flat scalar, none complex, so this type has no nested builders;
        /// the names must match the With and Except strings.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
           new FieldMetadata{ Name = "version" },
           new FieldMetadata{ Name = "syslog" },
           new FieldMetadata{ Name = "syslog_ip" },
           new FieldMetadata{ Name = "syslog_port" },
           new FieldMetadata{ Name = "host_ip" },
           new FieldMetadata{ Name = "host_port" },
           new FieldMetadata{ Name = "snmp_manager_ip" },
           new FieldMetadata{ Name = "replica" },
           new FieldMetadata{ Name = "mongo_primary_ip" },
           new FieldMetadata{ Name = "mongo_secondary_ip" },
           new FieldMetadata{ Name = "oracle_host" },
           new FieldMetadata{ Name = "oracle_port" },
           new FieldMetadata{ Name = "oracle_service_name" },
           new FieldMetadata{ Name = "oracle_username" },
           new FieldMetadata{ Name = "oracle_password" },
           new FieldMetadata{ Name = "server_start_time" },

        };
    }
  }
