/*
 * Builds a GraphQL field selection for WfmUserStatusCountType, which has two scalar fields:
 * user_state and user_count. Each field has a With/Except pair that goes through the generic base
 * class by its snake_case schema name and returns this builder for chaining.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class WfmUserStatusCountTypeQueryBuilder : GraphQlQueryBuilder<WfmUserStatusCountTypeQueryBuilder>
    {
        /// <summary>
        /// Schema type name read by the base; it must match the server exactly.
        /// </summary>
        protected override string TypeName => "WfmUserStatusCountType";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        private static readonly FieldMetadata[] AllFieldMetadata = {new FieldMetadata {
                                                                          Name = "user_state"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "user_count"
                                                                      }};
        
        /// <summary>
        /// include and skip are packed into a two-slot array in that order, with null slots kept
        /// when a directive is not given.
        /// </summary>
        public WfmUserStatusCountTypeQueryBuilder WithUserState(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("user_state", alias, new GraphQlDirective[]{include, skip});
        }

        public WfmUserStatusCountTypeQueryBuilder ExceptUserState()
        {
            return ExceptField("user_state");
        }
        /// <summary>
        /// user_count is a plain scalar with no IsComplex flag, so it takes no nested builder.
        /// </summary>
        public WfmUserStatusCountTypeQueryBuilder WithUserCount(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("user_count", alias, new GraphQlDirective[]{include, skip});
        }

        public WfmUserStatusCountTypeQueryBuilder ExceptUserCount()
        {
            return ExceptField("user_count");
        }
    }
}
