/*
 * Describes the GraphQL type ApiVersionType and gives each of its six fields a chainable
 * With/Except method pair built on the inherited selection helpers. Five fields go through
 * WithScalarField. createdUser is a nested object whose sub-selection comes from a
 * LoneWorkerUserTypeQueryBuilder that the caller supplies. TypeName and the static field table are
 * the overrides through which the base class learns what this type contains.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    public class ApiVersionTypeQueryBuilder : GraphQlQueryBuilder<ApiVersionTypeQueryBuilder>
    {
        // ReSharper disable once MemberHidesStaticFromOuterClass
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata
            {
                Name = "_id",
                IsComplex = true,
            },
            new FieldMetadata
            {
                Name = "ServerVersion",
            },
            new FieldMetadata
            {
                Name = "Remarks",
            },
            new FieldMetadata
            {
                Name = "createdAt",
            },
            new FieldMetadata
            {
                Name = "createdBy",
            },
            new FieldMetadata
            {
                Name = "createdUser",
                IsComplex = true,
                QueryBuilderType = typeof(LoneWorkerUserTypeQueryBuilder),
            },
        };

        protected override string TypeName { get; } = "ApiVersionType";

        // ReSharper disable once RedundantOverriddenMember
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The method name drops the underscore, but the field it selects is _id.
        /// </summary>
        public ApiVersionTypeQueryBuilder WithId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
        }

        public ApiVersionTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        public ApiVersionTypeQueryBuilder WithServerVersion(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("ServerVersion", alias, new GraphQlDirective[] { include, skip });
        }

        public ApiVersionTypeQueryBuilder ExceptServerVersion()
        {
            return ExceptField("ServerVersion");
        }

        public ApiVersionTypeQueryBuilder WithRemarks(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("Remarks", alias, new GraphQlDirective[] { include, skip });
        }

        public ApiVersionTypeQueryBuilder ExceptRemarks()
        {
            return ExceptField("Remarks");
        }

        public ApiVersionTypeQueryBuilder WithCreatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
        }

        public ApiVersionTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }

        public ApiVersionTypeQueryBuilder WithCreatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
        }

        public ApiVersionTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }

        /// <summary>
        /// Configure the nested LoneWorkerUserTypeQueryBuilder with the user fields you want before
        /// passing it in. The alias and directives here are passed alongside the createdUser name,
        /// separately from the nested builder.
        /// </summary>
        public ApiVersionTypeQueryBuilder WithCreatedUser(
            LoneWorkerUserTypeQueryBuilder loneWorkerUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Unlike the scalar fields, this goes through WithObjectField, which receives the
            // nested builder as its own argument between the alias and the directives.
            return WithObjectField("createdUser", alias, loneWorkerUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public ApiVersionTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }
    }
}
