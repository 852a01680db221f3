/*
 * Builds the GraphQL selection for AreaType by chaining With and Except calls, each returning the
 * builder as AreaTypeQueryBuilder. Scalar fields go through WithScalarField, while client takes a
 * separately configured ClientTypeQueryBuilder for its nested fields. The three field names sent
 * here must stay in step with the static metadata table.
 */
using System.Collections.Generic;
using System.Composition;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class AreaTypeQueryBuilder : GraphQlQueryBuilder<AreaTypeQueryBuilder>
    {
        protected override string TypeName => "AreaType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Both directives go into one two-element array even when null, so a caller may give
        /// either, both or neither.
        /// </summary>
        public AreaTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public AreaTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }
        public AreaTypeQueryBuilder WithClientId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("client_id", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public AreaTypeQueryBuilder ExceptClientId()
        {
            return ExceptField("client_id");
        }
        /// <summary>
        /// The caller configures the nested builder first, and it decides which client fields
        /// appear inside the client selection.
        /// </summary>
        public AreaTypeQueryBuilder WithClient(ClientTypeQueryBuilder clientTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("client", alias, clientTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
            
        }
        public AreaTypeQueryBuilder ExceptClient()
        {
            return ExceptField("client");
        }

        public AreaTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// Shared by every instance through AllFields; only client records a QueryBuilderType,
        /// naming the builder for its subfields.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
           new FieldMetadata{ Name = "_id", IsComplex = true  },
           new FieldMetadata{ Name = "client_id", IsComplex = true  },
           new FieldMetadata{ Name = "client", IsComplex = true , QueryBuilderType = typeof(ClientTypeQueryBuilder) },

        };
    }
  }
