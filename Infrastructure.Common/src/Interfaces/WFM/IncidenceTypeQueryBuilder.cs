/*
 * Builds a GraphQL field selection for the IncidenceType schema object, which has thirteen fields.
 * The fields are an id, a nested list of type entries, audit timestamps, an organisation id, and
 * created/updated/deleted user references. Each audit action appears twice: once as a scalar id
 * (createdBy, updatedBy, deletedBy) and once as an object field (createdUser, updatedUser,
 * deletedUser) that needs a WfmUserTypeQueryBuilder. With methods add a field by its schema name
 * through the base class, and Except methods remove one. Chaining works because every method
 * returns this builder type.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class IncidenceTypeQueryBuilder : GraphQlQueryBuilder<IncidenceTypeQueryBuilder>
    {
        /// <summary>
        /// Literal schema type name read by the base class; it must match the server's spelling
        /// exactly.
        /// </summary>
        protected override string TypeName => "IncidenceType";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        /// <summary>
        /// Three entries, createdUser, updatedUser and deletedUser, share WfmUserTypeQueryBuilder
        /// as their child builder; types uses IncidenceTypesOutputPairQueryBuilder; _id sets
        /// IsComplex without a builder type and is still selected as a scalar below.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {new FieldMetadata {
                                                                          Name = "_id",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "types",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(IncidenceTypesOutputPairQueryBuilder)
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "createdAt"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "updatedAt"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "deletedAt"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "org_id"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "createdBy"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "createdUser",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(WfmUserTypeQueryBuilder)
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "updatedBy"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "updatedUser",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(WfmUserTypeQueryBuilder)
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "deletedBy"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "deletedUser",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(WfmUserTypeQueryBuilder)
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "isDeleted"
                                                                      }};
        
        /// <summary>
        /// The schema field is "_id" with a leading underscore, while the C# name drops it; the
        /// string literal, not the method name, decides the field requested.
        /// </summary>
        public IncidenceTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }
        /// <summary>
        /// types is a nested object field, so the caller must build an
        /// IncidenceTypesOutputPairQueryBuilder with its own chosen fields and pass it in; the
        /// directives apply to the types field as a whole.
        /// </summary>
        public IncidenceTypeQueryBuilder WithTypes(IncidenceTypesOutputPairQueryBuilder incidenceTypesOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("types", alias, incidenceTypesOutputPairQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptTypes()
        {
            return ExceptField("types");
        }
        /// <summary>
        /// createdAt, updatedAt and deletedAt are plain scalars; each With method passes include
        /// then skip as a two-slot array, keeping null slots.
        /// </summary>
        public IncidenceTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }
        public IncidenceTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }
        public IncidenceTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("deletedAt", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField("deletedAt");
        }
        /// <summary>
        /// Schema name is the snake_case "org_id", unlike the camelCase audit fields next to it, so
        /// the literal has to stay as written.
        /// </summary>
        public IncidenceTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }
        /// <summary>
        /// createdBy is the scalar reference; use WithCreatedUser instead to fetch the user
        /// object's own fields through a nested builder.
        /// </summary>
        public IncidenceTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdBy", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }
        /// <summary>
        /// The same WfmUserTypeQueryBuilder class serves createdUser, updatedUser and deletedUser;
        /// a separate instance can be passed to each, so each relation can select different user
        /// fields.
        /// </summary>
        public IncidenceTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        /// <summary>
        /// Removes only the createdUser object field; the scalar createdBy is independent and needs
        /// its own ExceptCreatedBy call.
        /// </summary>
        public IncidenceTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }
        public IncidenceTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedBy", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField("updatedBy");
        }
        /// <summary>
        /// Object counterpart of updatedBy, built from a caller-supplied WfmUserTypeQueryBuilder.
        /// </summary>
        public IncidenceTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField("updatedUser");
        }
        public IncidenceTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("deletedBy", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField("deletedBy");
        }
        /// <summary>
        /// Object counterpart of deletedBy, built from a caller-supplied WfmUserTypeQueryBuilder.
        /// </summary>
        public IncidenceTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField("deletedUser");
        }
        /// <summary>
        /// isDeleted is the last entry in the metadata table and a plain scalar.
        /// </summary>
        public IncidenceTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isDeleted", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField("isDeleted");
        }
    }
}
