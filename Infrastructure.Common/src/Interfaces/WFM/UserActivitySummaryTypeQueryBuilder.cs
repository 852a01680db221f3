/*
 * Builds a GraphQL field selection for UserActivitySummaryType, a per-user activity record. It
 * holds ids, a last-updated value, a nested user object, and a nested summary object. The user
 * field takes a WfmUserTypeQueryBuilder, and the summary field takes a
 * UserActivitySummaryObjectTypeQueryBuilder, so a full query is built by filling those child
 * builders first. Each With/Except pair adds or removes one field by its literal schema name
 * through the base class and returns this builder for chaining.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserActivitySummaryTypeQueryBuilder : GraphQlQueryBuilder<UserActivitySummaryTypeQueryBuilder>
    {
        /// <summary>
        /// Schema type name read by the base; unlike its nested summary type, it starts with an
        /// upper-case U.
        /// </summary>
        protected override string TypeName => "UserActivitySummaryType";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        /// <summary>
        /// user and summary are the entries with a QueryBuilderType; _id and last_updated set
        /// IsComplex without one and are selected as scalars; user_id and org_id set neither flag.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {new FieldMetadata {
                                                                          Name = "_id",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "user_id"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "org_id"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "user",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(WfmUserTypeQueryBuilder)
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "last_updated",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "summary",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(UserActivitySummaryObjectTypeQueryBuilder)
                                                                      }};
        
        /// <summary>
        /// The schema field is "_id" with its leading underscore kept in the literal.
        /// </summary>
        public UserActivitySummaryTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }
        /// <summary>
        /// user_id gives only the reference value; use WithUser with a nested builder to read the
        /// user's own fields.
        /// </summary>
        public UserActivitySummaryTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("user_id", alias, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }
        public UserActivitySummaryTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }
        /// <summary>
        /// The caller-built WfmUserTypeQueryBuilder decides which user fields appear under user;
        /// directives apply to the user field as a whole.
        /// </summary>
        public UserActivitySummaryTypeQueryBuilder WithUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("user", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        /// <summary>
        /// Removes only the user object; user_id stays selected unless ExceptUserId is also called.
        /// </summary>
        public UserActivitySummaryTypeQueryBuilder ExceptUser()
        {
            return ExceptField("user");
        }
        public UserActivitySummaryTypeQueryBuilder WithLastUpdated(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("last_updated", alias, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryTypeQueryBuilder ExceptLastUpdated()
        {
            return ExceptField("last_updated");
        }
        /// <summary>
        /// The nested builder selects fields inside summary, whose schema type is
        /// userActivitySummaryObjectType.
        /// </summary>
        public UserActivitySummaryTypeQueryBuilder WithSummary(UserActivitySummaryObjectTypeQueryBuilder userActivitySummaryObjectTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("summary", alias, userActivitySummaryObjectTypeQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryTypeQueryBuilder ExceptSummary()
        {
            return ExceptField("summary");
        }
    }
}
