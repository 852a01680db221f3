/*
 * Builds the field selection for the FacilityType GraphQL type through chained With and Except
 * calls. Scalar fields are handed with alias and include/skip directives to the inherited
 * WithScalarField; location is handed with a caller-configured LocationOutputPairQueryBuilder to
 * WithObjectField. Except methods pass only the wire name to ExceptField. AllFields publishes a
 * static table of the seven fields, shared by all instances.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class FacilityTypeQueryBuilder : GraphQlQueryBuilder<FacilityTypeQueryBuilder>
    {
        /// <summary>
        /// Supplies the GraphQL type name to the base class; the literal must keep its exact case.
        /// </summary>
        protected override string TypeName => "FacilityType";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public FacilityTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            // Selects the wire field "_id"; either directive slot holds null when the caller
            // omitted it.
            return WithScalarField("_id", alias, new GraphQlDirective[]{include, skip});
        }

        public FacilityTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        /// <summary>
        /// Selects the raw site id only; this builder offers no object field for the site itself.
        /// </summary>
        public FacilityTypeQueryBuilder WithSiteId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("site_id", alias, new GraphQlDirective[]{include, skip});
        }

        public FacilityTypeQueryBuilder ExceptSiteId()
        {
            return ExceptField("site_id");
        }

        public FacilityTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("name", alias, new GraphQlDirective[]{include, skip});
        }

        public FacilityTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }

        public FacilityTypeQueryBuilder WithExTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("ex_time", alias, new GraphQlDirective[]{include, skip});
        }

        public FacilityTypeQueryBuilder ExceptExTime()
        {
            return ExceptField("ex_time");
        }

        /// <summary>
        /// The child builder decides which location subfields are fetched, matching the
        /// QueryBuilderType recorded for "location" below.
        /// </summary>
        public FacilityTypeQueryBuilder WithLocation(
            LocationOutputPairQueryBuilder locationOutputPairQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("location", alias, locationOutputPairQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public FacilityTypeQueryBuilder ExceptLocation()
        {
            return ExceptField("location");
        }

        public FacilityTypeQueryBuilder WithOwner(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("owner", alias, new GraphQlDirective[]{include, skip});
        }

        public FacilityTypeQueryBuilder ExceptOwner()
        {
            return ExceptField("owner");
        }

        public FacilityTypeQueryBuilder WithDescription(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("description", alias, new GraphQlDirective[]{include, skip});
        }

        public FacilityTypeQueryBuilder ExceptDescription()
        {
            return ExceptField("description");
        }

        /// <summary>
        /// Having no parameters lets a caller create this builder with new and pass it to
        /// SiteTypeQueryBuilder.WithFacility.
        /// </summary>
        public FacilityTypeQueryBuilder() : base(null, null) { }

        /// <summary>
        /// Seven entries in method order; location is the only one with a QueryBuilderType. A new
        /// field needs a method pair and an entry here under the same wire name.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata{Name = "_id", IsComplex = true},
            new FieldMetadata{Name = "site_id", IsComplex = true},
            new FieldMetadata{Name = "name", IsComplex = false},
            new FieldMetadata{Name = "ex_time", IsComplex = false},
            new FieldMetadata{Name = "location", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder)},
            new FieldMetadata{Name = "owner", IsComplex = false},
            new FieldMetadata{Name = "description", IsComplex = false}
        };
    }
}
