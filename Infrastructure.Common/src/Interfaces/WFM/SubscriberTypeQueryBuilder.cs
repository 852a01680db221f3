/*
 * Builds a GraphQL field selection for the three scalar fields of SubscriberType: ID,
 * ORGANIZATION_ID and NAME. Each field has a With/Except pair that goes through the generic base
 * class by its upper-case schema name and returns this builder for chaining.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class SubscriberTypeQueryBuilder : GraphQlQueryBuilder<SubscriberTypeQueryBuilder>
    {
        /// <summary>
        /// Schema type name read by the base; it must match the server exactly.
        /// </summary>
        protected override string TypeName => "SubscriberType";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        /// <summary>
        /// None of the entries is complex, so no method here accepts a nested builder.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {new FieldMetadata {
                                                                          Name = "ID"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "ORGANIZATION_ID"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "NAME"
                                                                      }};
        
        /// <summary>
        /// The schema field is upper-case "ID", unlike the "_id" used by several other builders in
        /// this namespace.
        /// </summary>
        public SubscriberTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ID", alias, new GraphQlDirective[]{include, skip});
        }

        public SubscriberTypeQueryBuilder ExceptId()
        {
            return ExceptField("ID");
        }
        /// <summary>
        /// ORGANIZATION_ID is returned as a scalar value only; this builder has no nested
        /// organisation object.
        /// </summary>
        public SubscriberTypeQueryBuilder WithOrganizationId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ORGANIZATION_ID", alias, new GraphQlDirective[]{include, skip});
        }

        public SubscriberTypeQueryBuilder ExceptOrganizationId()
        {
            return ExceptField("ORGANIZATION_ID");
        }
        public SubscriberTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("NAME", alias, new GraphQlDirective[]{include, skip});
        }

        public SubscriberTypeQueryBuilder ExceptName()
        {
            return ExceptField("NAME");
        }
    }
}
