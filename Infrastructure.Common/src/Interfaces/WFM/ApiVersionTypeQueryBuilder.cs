/*
 * Builds the GraphQL selection for the server's ApiVersionType. Scalar fields go through the base
 * builder's WithScalarField. The createdUser field goes through WithObjectField, with a
 * WfmUserTypeQueryBuilder that supplies the user sub-selection. Each Except call removes a field
 * by the same literal name. All calls return the builder as ApiVersionTypeQueryBuilder for
 * chaining, and AllFields exposes the static six-entry table that every instance shares.
 */
using System.Collections.Generic;
using System.Composition;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Builder for ApiVersionType. "ApiVersion" and "Remarks" start with capitals, unlike the other
    /// fields, and that casing must be kept.
    /// </summary>
    public class ApiVersionTypeQueryBuilder : GraphQlQueryBuilder<ApiVersionTypeQueryBuilder>
    {
        /// <summary>
        /// Expression-bodied, so it returns the same literal on each read; it must match the
        /// server's type name exactly.
        /// </summary>
        protected override string TypeName => "ApiVersionType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The leading underscore in "_id" is part of the schema name and must be kept.
        /// </summary>
        public ApiVersionTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The trailing null fills the base method's last parameter, passed the same way in
            // every With call in this class.
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ApiVersionTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }
        public ApiVersionTypeQueryBuilder WithApiVersion(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The capitalised "ApiVersion" is the server's field name, not the C# method name.
            return WithScalarField("ApiVersion", alias, new GraphQlDirective[] { include, skip }, null);

        }
        /// <summary>
        /// Must use the capitalised "ApiVersion", as WithApiVersion does, or it names a different
        /// field.
        /// </summary>
        public ApiVersionTypeQueryBuilder ExceptApiVersion()
        {
            return ExceptField("ApiVersion");
        }
        public ApiVersionTypeQueryBuilder WithRemarks(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("Remarks", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ApiVersionTypeQueryBuilder ExceptRemarks()
        {
            return ExceptField("Remarks");
        }
        public ApiVersionTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ApiVersionTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }
        /// <summary>
        /// createdBy is a plain value, while createdUser below is the nested user object; a query
        /// can select either or both.
        /// </summary>
        public ApiVersionTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ApiVersionTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }
        /// <summary>
        /// Same nested user pattern as the event builder: the WfmUserTypeQueryBuilder passed in
        /// chooses the user fields.
        /// </summary>
        public ApiVersionTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The builder passed in is attached as the sub-selection of "createdUser"; its own
            // With calls decide which user fields come back.
            return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
            
        }
        public ApiVersionTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }

        /// <summary>
        /// Takes no arguments, so callers start with new ApiVersionTypeQueryBuilder() and chain
        /// With calls from there; both base arguments are null.
        /// </summary>
        public ApiVersionTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// Only "_id" and "createdUser" are marked complex; the rest are plain values.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
           new FieldMetadata{ Name = "_id", IsComplex = true  },
           new FieldMetadata{ Name = "ApiVersion" },
           new FieldMetadata{ Name = "Remarks" },
           new FieldMetadata{ Name = "createdAt" },
           new FieldMetadata{ Name = "createdBy" },
           new FieldMetadata{ Name = "createdUser", IsComplex = true , QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },

        };
    }
  }
