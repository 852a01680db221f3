/*
 * Builds the top-level query typed as "LwAppSchema". The constructor fixes the operation type to
 * "query", and AllFieldMetadata lists the five complex root fields with the builder type each one
 * uses. Each With method wraps a caller-built sub-builder, such as an EventTypeQueryBuilder, in
 * WithObjectField. Only "events" takes arguments; the others pass the field, alias and directives
 * alone.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    /// <summary>
    /// Builds the root query of the lone-worker server; each With method adds one root field of
    /// LwAppSchema with the sub-selection of the builder passed in.
    /// </summary>
    public class LwAppSchemaQueryBuilder : GraphQlQueryBuilder<LwAppSchemaQueryBuilder>
    {
        /// <summary>
        /// The QueryBuilderType of each entry matches the parameter type of the corresponding With
        /// method, for example "events" with EventTypeQueryBuilder, so change both together.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
            new FieldMetadata { Name = "profileAssignments", IsComplex = true, QueryBuilderType = typeof(ProfileAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "events", IsComplex = true, QueryBuilderType = typeof(EventTypeQueryBuilder) },
            new FieldMetadata { Name = "profiles", IsComplex = true, QueryBuilderType = typeof(ProfileTypeQueryBuilder) },
            new FieldMetadata { Name = "loneWorkerUsers", IsComplex = true, QueryBuilderType = typeof(LoneWorkerUserTypeQueryBuilder) },
            new FieldMetadata { Name = "serverVersions", IsComplex = true, QueryBuilderType = typeof(ApiVersionTypeQueryBuilder) }
        };

        /// <summary>
        /// Unlike the other builders, the name is returned by an expression body rather than
        /// stored, but it is still the fixed string "LwAppSchema".
        /// </summary>
        protected override string TypeName => "LwAppSchema";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The base receives "query" as the operation type; operationName is optional and stays
        /// null when not given.
        /// </summary>
        public LwAppSchemaQueryBuilder(string operationName = null) : base("query", operationName)
        {
        }

        public LwAppSchemaQueryBuilder WithProfileAssignments(ProfileAssignmentTypeQueryBuilder profileAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("profileAssignments", alias, profileAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Optional arguments are sent only when given: the user, the time window (ISO 8601 text),
        /// paging, and whether the newest events come first.
        /// </summary>
        public LwAppSchemaQueryBuilder WithEvents(EventTypeQueryBuilder eventTypeQueryBuilder, QueryBuilderParameter<string> userId = null, QueryBuilderParameter<string> fromDate = null, QueryBuilderParameter<string> toDate = null, QueryBuilderParameter<int?> limit = null, QueryBuilderParameter<int?> offset = null, QueryBuilderParameter<bool?> desc = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Arguments are collected in a fixed order: user_id, from_date, to_date, limit,
            // offset, desc. Given only userId and limit, the list holds two entries, user_id then
            // limit.
            var argumentInfos = new List<QueryBuilderArgumentInfo>();
            // Each check skips a parameter the caller left as null, so an omitted filter is left
            // out of the list rather than added with a null value.
            if (userId != null)
            {
                argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
            }

            if (fromDate != null)
            {
                argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "from_date", ArgumentValue = fromDate });
            }

            if (toDate != null)
            {
                argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "to_date", ArgumentValue = toDate });
            }

            // limit and offset are independent checks, so either can be passed without the other.
            if (limit != null)
            {
                argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit });
            }

            if (offset != null)
            {
                argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset });
            }

            // desc is checked the same way and added last.
            if (desc != null)
            {
                argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "desc", ArgumentValue = desc });
            }

            // With every parameter omitted, argumentInfos is empty and "events" is requested with
            // its sub-selection alone.
            return WithObjectField("events", alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
        }

        /// <summary>
        /// WithProfiles, WithLoneWorkerUsers, WithServerVersions and WithProfileAssignments take no
        /// arguments; they only nest the given builder under their root field.
        /// </summary>
        public LwAppSchemaQueryBuilder WithProfiles(ProfileTypeQueryBuilder profileTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("profiles", alias, profileTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public LwAppSchemaQueryBuilder WithLoneWorkerUsers(LoneWorkerUserTypeQueryBuilder loneWorkerUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("loneWorkerUsers", alias, loneWorkerUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public LwAppSchemaQueryBuilder WithServerVersions(ApiVersionTypeQueryBuilder apiVersionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("serverVersions", alias, apiVersionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }
    }
}
