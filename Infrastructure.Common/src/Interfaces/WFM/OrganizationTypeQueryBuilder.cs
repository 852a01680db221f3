/*
 * Builds a GraphQL field selection for the OrganizationType schema object, whose twenty fields all
 * use upper snake case names. Every field is a plain scalar: no entry sets IsComplex or a
 * QueryBuilderType, and every With method goes through WithScalarField. Each C# method name is a
 * PascalCase form of the field, while the string literal keeps the exact schema spelling. Each
 * With/Except pair adds or removes one field through the generic base class, and each returns this
 * builder type so calls chain.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class OrganizationTypeQueryBuilder : GraphQlQueryBuilder<OrganizationTypeQueryBuilder>
    {
        /// <summary>
        /// Schema type name read by the base class; it must match the server exactly.
        /// </summary>
        protected override string TypeName => "OrganizationType";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        /// <summary>
        /// Entries carry only a Name, so the metadata gives the base class no nested builder for
        /// any field; the names are case-sensitive in the literals below.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {new FieldMetadata {
                                                                          Name = "ID"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "LOCATION"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "KEY"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "SIP_SUFFIX"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "RECORD_PROTECTION"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "PORTAL"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "ADMIN_SUFFIX"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "PRIMARY_SITE_ID"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "SECONDARY_SITE_ID"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "IS_RECORDED"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "IS_ENCRYPTED"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "QTY"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "AVAILBLE_QTY"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "DISPATCHER_QTY"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "DISPATCHER_AVAILBLE_QTY"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "ENCRYPTION_KEYS_VERSION"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "TYPE"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "CREATION_TIME"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "DEMO_EXPIRATION"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "STRONG_DISPATCH_PASS"
                                                                      }};
        
        /// <summary>
        /// The requested field is upper-case "ID"; other builders in this namespace use "_id", so
        /// the literal, not the method name WithId, decides the field.
        /// </summary>
        public OrganizationTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // include and skip are always passed as a two-slot array in that order, and unset
            // directives stay as null slots.
            return WithScalarField("ID", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptId()
        {
            return ExceptField("ID");
        }
        /// <summary>
        /// Method names drop the underscores and change the case, but the literal passed to the
        /// base keeps the schema form, for example "LOCATION".
        /// </summary>
        public OrganizationTypeQueryBuilder WithLocation(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("LOCATION", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptLocation()
        {
            return ExceptField("LOCATION");
        }
        /// <summary>
        /// Selects the "KEY" field as a plain scalar.
        /// </summary>
        public OrganizationTypeQueryBuilder WithKey(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("KEY", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptKey()
        {
            return ExceptField("KEY");
        }
        /// <summary>
        /// "SIP_SUFFIX" becomes WithSipSuffix; the literal keeps its underscore.
        /// </summary>
        public OrganizationTypeQueryBuilder WithSipSuffix(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("SIP_SUFFIX", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptSipSuffix()
        {
            return ExceptField("SIP_SUFFIX");
        }
        /// <summary>
        /// Selects "RECORD_PROTECTION" as a scalar under an optional alias.
        /// </summary>
        public OrganizationTypeQueryBuilder WithRecordProtection(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("RECORD_PROTECTION", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptRecordProtection()
        {
            return ExceptField("RECORD_PROTECTION");
        }
        /// <summary>
        /// Selects the "PORTAL" field.
        /// </summary>
        public OrganizationTypeQueryBuilder WithPortal(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("PORTAL", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptPortal()
        {
            return ExceptField("PORTAL");
        }
        /// <summary>
        /// "ADMIN_SUFFIX" and "SIP_SUFFIX" are separate schema fields with separate With/Except
        /// pairs.
        /// </summary>
        public OrganizationTypeQueryBuilder WithAdminSuffix(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ADMIN_SUFFIX", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptAdminSuffix()
        {
            return ExceptField("ADMIN_SUFFIX");
        }
        /// <summary>
        /// Primary and secondary site ids are separate fields, so each one has to be selected or
        /// removed on its own.
        /// </summary>
        public OrganizationTypeQueryBuilder WithPrimarySiteId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("PRIMARY_SITE_ID", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptPrimarySiteId()
        {
            return ExceptField("PRIMARY_SITE_ID");
        }
        public OrganizationTypeQueryBuilder WithSecondarySiteId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("SECONDARY_SITE_ID", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptSecondarySiteId()
        {
            return ExceptField("SECONDARY_SITE_ID");
        }
        /// <summary>
        /// IS_RECORDED and IS_ENCRYPTED are separate scalar flags with their own method pairs.
        /// </summary>
        public OrganizationTypeQueryBuilder WithIsRecorded(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("IS_RECORDED", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptIsRecorded()
        {
            return ExceptField("IS_RECORDED");
        }
        public OrganizationTypeQueryBuilder WithIsEncrypted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("IS_ENCRYPTED", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptIsEncrypted()
        {
            return ExceptField("IS_ENCRYPTED");
        }
        /// <summary>
        /// QTY is the first of four count fields; the AVAILBLE and DISPATCHER variants follow, each
        /// with its own pair.
        /// </summary>
        public OrganizationTypeQueryBuilder WithQty(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("QTY", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptQty()
        {
            return ExceptField("QTY");
        }
        /// <summary>
        /// The method name copies the schema literal "AVAILBLE_QTY" letter for letter; the literal
        /// must not be changed to a different spelling, or it no longer matches the metadata entry.
        /// </summary>
        public OrganizationTypeQueryBuilder WithAvailbleQty(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("AVAILBLE_QTY", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptAvailbleQty()
        {
            return ExceptField("AVAILBLE_QTY");
        }
        public OrganizationTypeQueryBuilder WithDispatcherQty(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("DISPATCHER_QTY", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptDispatcherQty()
        {
            return ExceptField("DISPATCHER_QTY");
        }
        /// <summary>
        /// "DISPATCHER_AVAILBLE_QTY" uses the same spelling as "AVAILBLE_QTY", and
        /// WithDispatcherAvailbleQty carries it over.
        /// </summary>
        public OrganizationTypeQueryBuilder WithDispatcherAvailbleQty(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("DISPATCHER_AVAILBLE_QTY", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptDispatcherAvailbleQty()
        {
            return ExceptField("DISPATCHER_AVAILBLE_QTY");
        }
        /// <summary>
        /// Selects "ENCRYPTION_KEYS_VERSION" as a single scalar value.
        /// </summary>
        public OrganizationTypeQueryBuilder WithEncryptionKeysVersion(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ENCRYPTION_KEYS_VERSION", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptEncryptionKeysVersion()
        {
            return ExceptField("ENCRYPTION_KEYS_VERSION");
        }
        /// <summary>
        /// "TYPE" is a field of the organisation object, separate from the TypeName override above,
        /// which names the GraphQL type itself.
        /// </summary>
        public OrganizationTypeQueryBuilder WithType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("TYPE", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptType()
        {
            return ExceptField("TYPE");
        }
        /// <summary>
        /// CREATION_TIME and DEMO_EXPIRATION are requested as scalars; this builder applies no date
        /// handling.
        /// </summary>
        public OrganizationTypeQueryBuilder WithCreationTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("CREATION_TIME", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptCreationTime()
        {
            return ExceptField("CREATION_TIME");
        }
        public OrganizationTypeQueryBuilder WithDemoExpiration(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("DEMO_EXPIRATION", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptDemoExpiration()
        {
            return ExceptField("DEMO_EXPIRATION");
        }
        /// <summary>
        /// STRONG_DISPATCH_PASS is the last entry in the metadata table.
        /// </summary>
        public OrganizationTypeQueryBuilder WithStrongDispatchPass(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("STRONG_DISPATCH_PASS", alias, new GraphQlDirective[]{include, skip});
        }

        public OrganizationTypeQueryBuilder ExceptStrongDispatchPass()
        {
            // Removes the field by the same literal used in its metadata entry and in
            // WithStrongDispatchPass.
            return ExceptField("STRONG_DISPATCH_PASS");
        }
    }
}
