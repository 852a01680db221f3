/*
 * Builds the field selection for the ClientType GraphQL type through chained calls that each add
 * or drop one field. Every With method passes a wire field name, an optional alias and the
 * include/skip directives to helpers inherited from GraphQlQueryBuilder. Every Except method
 * passes only the name to the exclusion helper. The object fields branch and location take a child
 * builder that the caller configures and passes in, which decides their subfields. AllFields
 * exposes a static table describing each field of the type, shared by all instances.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ClientTypeQueryBuilder : GraphQlQueryBuilder<ClientTypeQueryBuilder>
    {
        /// <summary>
        /// Supplies the GraphQL type name to the base class through the override; GraphQL names are
        /// case-sensitive, so the literal must keep this exact spelling.
        /// </summary>
        protected override string TypeName => "ClientType";
        /// <summary>
        /// Returns the shared static array, so every instance reports the same field list whatever
        /// it has selected so far.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public ClientTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            // The literal is the wire name and differs from the method name: WithId selects "_id".
            // The directive array always has two slots, and a slot holds null when the caller
            // omitted that directive.
            return WithScalarField("_id", alias, new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptId()
        {
            // Uses the same literal as WithId, which is how the With/Except pair refers to one
            // field.
            return ExceptField("_id");
        }

        public ClientTypeQueryBuilder WithBranchId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("branch_id", alias, new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptBranchId()
        {
            return ExceptField("branch_id");
        }

        /// <summary>
        /// The child builder decides which subfields of branch are fetched; its type matches the
        /// QueryBuilderType recorded for "branch" in the metadata table below.
        /// </summary>
        public ClientTypeQueryBuilder WithBranch(
            BranchTypeQueryBuilder branchTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("branch", alias, branchTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptBranch()
        {
            return ExceptField("branch");
        }

        public ClientTypeQueryBuilder WithExTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("ex_time", alias, new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptExTime()
        {
            return ExceptField("ex_time");
        }

        /// <summary>
        /// Same shape as WithBranch, but the child is a LocationOutputPairQueryBuilder, as the
        /// "location" metadata entry records.
        /// </summary>
        public ClientTypeQueryBuilder WithLocation(
            LocationOutputPairQueryBuilder locationOutputPairQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("location", alias, locationOutputPairQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptLocation()
        {
            return ExceptField("location");
        }

        public ClientTypeQueryBuilder WithLogo(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("logo", alias, new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptLogo()
        {
            return ExceptField("logo");
        }

        public ClientTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("name", alias, new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }

        public ClientTypeQueryBuilder WithOwner(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("owner", alias, new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptOwner()
        {
            return ExceptField("owner");
        }

        public ClientTypeQueryBuilder WithDescription(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("description", alias, new GraphQlDirective[]{include, skip});
        }

        public ClientTypeQueryBuilder ExceptDescription()
        {
            return ExceptField("description");
        }

        /// <summary>
        /// Having no parameters lets a caller start a chain with new ClientTypeQueryBuilder() and
        /// go on calling With and Except methods.
        /// </summary>
        public ClientTypeQueryBuilder() : base(null, null) { }

        /// <summary>
        /// Holds nine entries in the same order as the With/Except pairs above. Only branch and
        /// location carry a QueryBuilderType, naming the builder class their With method accepts.
        /// Adding a field to this type means adding a method pair and an entry here, with the same
        /// wire name in all three places.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata{Name = "_id", IsComplex = true},
            new FieldMetadata{Name = "branch_id", IsComplex = true},
            new FieldMetadata{Name = "branch", IsComplex = true, QueryBuilderType = typeof(BranchTypeQueryBuilder)},
            new FieldMetadata{Name = "ex_time", IsComplex = false},
            new FieldMetadata{Name = "location", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder)},
            new FieldMetadata{Name = "logo", IsComplex = false},
            new FieldMetadata{Name = "name", IsComplex = false},
            new FieldMetadata{Name = "owner", IsComplex = false},
            new FieldMetadata{Name = "description", IsComplex = false}
        };
    }
}
