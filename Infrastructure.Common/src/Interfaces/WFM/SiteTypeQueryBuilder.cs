/*
 * Builds the field selection for the SiteType GraphQL type through chained With and Except calls
 * that delegate to helpers inherited from GraphQlQueryBuilder. Scalars go to WithScalarField with
 * an alias and include/skip directives. facility and location take caller-configured child
 * builders, so a query can reach from a site into its facility and from there into the facility's
 * own location. Except methods pass only the wire name. AllFields publishes a static table of the
 * nine fields shared by all instances.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class SiteTypeQueryBuilder : GraphQlQueryBuilder<SiteTypeQueryBuilder>
    {
        /// <summary>
        /// Supplies the GraphQL type name to the base class; the literal must keep its exact case.
        /// </summary>
        protected override string TypeName => "SiteType";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public SiteTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            // Selects the wire field "_id"; a directive slot holds null when the caller omitted
            // that directive.
            return WithScalarField("_id", alias, new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        public SiteTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("name", alias, new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }

        /// <summary>
        /// Only the raw branch id is selectable here; unlike ClientTypeQueryBuilder, this builder
        /// has no branch object field.
        /// </summary>
        public SiteTypeQueryBuilder WithBranchId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("branch_id", alias, new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptBranchId()
        {
            return ExceptField("branch_id");
        }

        /// <summary>
        /// Selects the raw facility id; the facility record and its subfields come from
        /// WithFacility below.
        /// </summary>
        public SiteTypeQueryBuilder WithFacilityId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("facility_id", alias, new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptFacilityId()
        {
            return ExceptField("facility_id");
        }

        /// <summary>
        /// Takes a FacilityTypeQueryBuilder, which can itself carry a
        /// LocationOutputPairQueryBuilder, so one chain can select a site's facility and the
        /// facility's location.
        /// </summary>
        public SiteTypeQueryBuilder WithFacility(
            FacilityTypeQueryBuilder facilityTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("facility", alias, facilityTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptFacility()
        {
            return ExceptField("facility");
        }

        public SiteTypeQueryBuilder WithExTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("ex_time", alias, new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptExTime()
        {
            return ExceptField("ex_time");
        }

        public SiteTypeQueryBuilder WithLocation(
            LocationOutputPairQueryBuilder locationOutputPairQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             // Same child builder type as the facility's location, but a separate instance can
             // choose different subfields for the site's own location.
             return WithObjectField("location", alias, locationOutputPairQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptLocation()
        {
            return ExceptField("location");
        }

        public SiteTypeQueryBuilder WithOwner(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("owner", alias, new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptOwner()
        {
            return ExceptField("owner");
        }

        public SiteTypeQueryBuilder WithDescription(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("description", alias, new GraphQlDirective[]{include, skip});
        }

        public SiteTypeQueryBuilder ExceptDescription()
        {
            return ExceptField("description");
        }

        /// <summary>
        /// Having no parameters lets a caller start a chain with new SiteTypeQueryBuilder().
        /// </summary>
        public SiteTypeQueryBuilder() : base(null, null) { }

        /// <summary>
        /// Nine entries in method order; facility and location are the two with a QueryBuilderType,
        /// naming the child builder class their With methods accept. A new field needs a method
        /// pair and an entry here under the same wire name.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata{Name = "_id", IsComplex = true},
            new FieldMetadata{Name = "name", IsComplex = false},
            new FieldMetadata{Name = "branch_id", IsComplex = true},
            new FieldMetadata{Name = "facility_id", IsComplex = true},
            new FieldMetadata{Name = "facility", IsComplex = true, QueryBuilderType = typeof(FacilityTypeQueryBuilder)},
            new FieldMetadata{Name = "ex_time", IsComplex = false},
            new FieldMetadata{Name = "location", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder)},
            new FieldMetadata{Name = "owner", IsComplex = false},
            new FieldMetadata{Name = "description", IsComplex = false}
        };
    }
}
