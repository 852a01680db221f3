/*
 * Builds the GraphQL selection for BranchType, where each With method adds one field under its
 * schema name (ex_time for WithExTime, site_id for WithSiteId) with an optional alias and
 * include/skip directives, and each Except method drops that same name. Every call returns the
 * builder, so a query is assembled by chaining on one instance. site and location are object
 * fields that take nested builders, SiteTypeQueryBuilder and LocationOutputPairQueryBuilder,
 * configured by the caller before being passed in. The strings used by the methods match the
 * entries in AllFieldMetadata one for one.
 */
using System.Collections.Generic;
using System.Composition;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class BranchTypeQueryBuilder : GraphQlQueryBuilder<BranchTypeQueryBuilder>
    {
        protected override string TypeName => "BranchType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The final argument to WithScalarField is null here and in every other With method of
        /// this class.
        /// </summary>
        public BranchTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public BranchTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }
        public BranchTypeQueryBuilder WithSiteId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("site_id", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public BranchTypeQueryBuilder ExceptSiteId()
        {
            return ExceptField("site_id");
        }
        /// <summary>
        /// The nested builder decides which site fields appear inside the site selection;
        /// WithSiteId selects only the identifier when the related object is not needed.
        /// </summary>
        public BranchTypeQueryBuilder WithSite(SiteTypeQueryBuilder siteTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("site", alias, siteTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
            
        }
        public BranchTypeQueryBuilder ExceptSite()
        {
            return ExceptField("site");
        }
        public BranchTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("name", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public BranchTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }
        /// <summary>
        /// The schema name is the snake_case string ex_time, so renaming the method leaves the
        /// query unchanged, while changing this string changes the field requested.
        /// </summary>
        public BranchTypeQueryBuilder WithExTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ex_time", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public BranchTypeQueryBuilder ExceptExTime()
        {
            return ExceptField("ex_time");
        }
        /// <summary>
        /// location is built with LocationOutputPairQueryBuilder rather than a type builder, and
        /// the metadata entry below records the same builder type.
        /// </summary>
        public BranchTypeQueryBuilder WithLocation(LocationOutputPairQueryBuilder locationOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("location", alias, locationOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, null);
            
        }
        public BranchTypeQueryBuilder ExceptLocation()
        {
            return ExceptField("location");
        }
        public BranchTypeQueryBuilder WithOwner(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("owner", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public BranchTypeQueryBuilder ExceptOwner()
        {
            return ExceptField("owner");
        }
        public BranchTypeQueryBuilder WithDescription(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("description", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public BranchTypeQueryBuilder ExceptDescription()
        {
            return ExceptField("description");
        }

        /// <summary>
        /// Both base constructor arguments are passed as null.
        /// </summary>
        public BranchTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// Eight entries, one per field name used above; name, ex_time, owner and description carry
        /// no IsComplex flag, the other four are marked complex, and the two object fields also
        /// record their builder type.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
           new FieldMetadata{ Name = "_id", IsComplex = true  },
           new FieldMetadata{ Name = "site_id", IsComplex = true  },
           new FieldMetadata{ Name = "site", IsComplex = true , QueryBuilderType = typeof(SiteTypeQueryBuilder) },
           new FieldMetadata{ Name = "name" },
           new FieldMetadata{ Name = "ex_time" },
           new FieldMetadata{ Name = "location", IsComplex = true , QueryBuilderType = typeof(LocationOutputPairQueryBuilder) },
           new FieldMetadata{ Name = "owner" },
           new FieldMetadata{ Name = "description" },

        };
    }
  }
