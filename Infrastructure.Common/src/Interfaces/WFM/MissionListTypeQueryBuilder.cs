/*
 * Builds a GraphQL selection for the MissionListType object by adding or removing named fields
 * through a generic base class. Each With method forwards a fixed field name, an optional alias
 * and an include/skip directive pair to WithScalarField or WithObjectField. Each Except method
 * forwards the same name to ExceptField. Every call returns the builder, so calls can be chained.
 * Nested fields take a separate builder for the child type, so MissionTypeQueryBuilder,
 * OrderedMissionTypeQueryBuilder and WfmUserTypeQueryBuilder instances are built first and passed
 * in. The static AllFieldMetadata table lists the same fields for the base class to read through
 * AllFields.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// The class passes itself as the base's type argument. That is why every method here, and the
    /// inherited WithScalarField, WithObjectField and ExceptField, return
    /// MissionListTypeQueryBuilder, which keeps a chain such as WithId().WithName() typed.
    /// </summary>
    public class MissionListTypeQueryBuilder : GraphQlQueryBuilder<MissionListTypeQueryBuilder>
    {
        public MissionListTypeQueryBuilder WithId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The verbatim literal "_id" is the field name handed on, not the method name, so
            // renaming WithId changes nothing in the query. The directive array always has two
            // slots, include first and skip second, and either slot is null when the caller leaves
            // it out. The trailing null means the field gets no arguments.
            return WithScalarField(@"_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptId()
        {
            // Takes only the field name, so it must use the same literal as WithId; with different
            // literals the two methods would act on different fields.
            return ExceptField(@"_id");
        }

        public MissionListTypeQueryBuilder WithMissionIds(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Requested as a scalar, although the AllFieldMetadata entry for "mission_ids" sets
            // IsComplex. No child builder is attached, and the table gives the entry no
            // QueryBuilderType.
            return WithScalarField(@"mission_ids", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptMissionIds()
        {
            return ExceptField(@"mission_ids");
        }

        public MissionListTypeQueryBuilder WithMissions(
            MissionTypeQueryBuilder missionTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The caller's MissionTypeQueryBuilder supplies the nested selection for "missions"
            // and is passed between the alias and the directives. It is the same builder type that
            // the "missions" metadata entry names.
            return WithObjectField(@"missions", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptMissions()
        {
            return ExceptField(@"missions");
        }

        public MissionListTypeQueryBuilder WithOrderedMissionIds(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Scalar companion of "ordered_missions": this pulls only the id values, while
            // WithOrderedMissions pulls the nested objects.
            return WithScalarField(@"ordered_mission_ids", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptOrderedMissionIds()
        {
            return ExceptField(@"ordered_mission_ids");
        }

        public MissionListTypeQueryBuilder WithOrderedMissions(
            OrderedMissionTypeQueryBuilder orderedMissionTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Takes OrderedMissionTypeQueryBuilder rather than MissionTypeQueryBuilder, matching
            // the QueryBuilderType of the "ordered_missions" entry, so the two list fields are
            // built with different child builders.
            return WithObjectField(@"ordered_missions", alias, orderedMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptOrderedMissions()
        {
            return ExceptField(@"ordered_missions");
        }

        public MissionListTypeQueryBuilder WithName(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"name", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptName()
        {
            return ExceptField(@"name");
        }

        public MissionListTypeQueryBuilder WithDescription(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"description", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptDescription()
        {
            return ExceptField(@"description");
        }

        public MissionListTypeQueryBuilder WithOrder(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"order", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptOrder()
        {
            return ExceptField(@"order");
        }

        public MissionListTypeQueryBuilder WithAcknowledge(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"acknowledge", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptAcknowledge()
        {
            return ExceptField(@"acknowledge");
        }

        public MissionListTypeQueryBuilder WithCreatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // createdAt, updatedAt and deletedAt are separate scalar requests, so any subset of
            // the three timestamps can be chosen.
            return WithScalarField(@"createdAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField(@"createdAt");
        }

        public MissionListTypeQueryBuilder WithUpdatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"updatedAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField(@"updatedAt");
        }

        public MissionListTypeQueryBuilder WithDeletedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"deletedAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField(@"deletedAt");
        }

        public MissionListTypeQueryBuilder WithOrgId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The literal keeps its snake case ("org_id") while the timestamp fields use camel
            // case. Each literal is passed exactly as written, so its spelling is the field name.
            return WithScalarField(@"org_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField(@"org_id");
        }

        public MissionListTypeQueryBuilder WithCreatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"createdBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField(@"createdBy");
        }

        /// <summary>
        /// createdBy, updatedBy and deletedBy are scalar fields, each with a matching object field
        /// (createdUser, updatedUser, deletedUser) that takes a WfmUserTypeQueryBuilder. A query
        /// can hold the scalar, the object, or both.
        /// </summary>
        public MissionListTypeQueryBuilder WithCreatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // One WfmUserTypeQueryBuilder type serves all three user fields, but each call takes
            // its own argument, so the nested selections can differ per field when different
            // instances are passed.
            return WithObjectField(@"createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField(@"createdUser");
        }

        public MissionListTypeQueryBuilder WithUpdatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"updatedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField(@"updatedBy");
        }

        public MissionListTypeQueryBuilder WithUpdatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField(@"updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField(@"updatedUser");
        }

        public MissionListTypeQueryBuilder WithDeletedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"deletedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField(@"deletedBy");
        }

        public MissionListTypeQueryBuilder WithDeletedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField(@"deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField(@"deletedUser");
        }

        public MissionListTypeQueryBuilder WithIsDeleted(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"isDeleted", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField(@"isDeleted");
        }

        public MissionListTypeQueryBuilder WithTags(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Like "mission_ids", "tags" is requested as a scalar while its metadata entry sets
            // IsComplex without a QueryBuilderType.
            return WithScalarField(@"tags", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListTypeQueryBuilder ExceptTags()
        {
            return ExceptField(@"tags");
        }

        /// <summary>
        /// The fixed GraphQL type name for this builder, exposed for the base class to read.
        /// </summary>
        protected override string TypeName => "MissionListType";
        /// <summary>
        /// Returns the static array itself without copying, so every instance exposes the same
        /// list.
        /// </summary>
        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }
        /// <summary>
        /// Holds 21 entries, one per With/Except pair and in the same order as the methods above.
        /// IsComplex is set on 9 of them. The five object fields also name the builder type their
        /// With method expects, while "_id", "mission_ids", "ordered_mission_ids" and "tags" are
        /// flagged complex with no builder. A new field needs both an entry here and its pair of
        /// methods to keep the two in step.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]{
            new FieldMetadata { Name = "_id", IsComplex = true },
            new FieldMetadata { Name = "mission_ids", IsComplex = true },
            new FieldMetadata { Name = "missions", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "ordered_mission_ids", IsComplex = true },
            new FieldMetadata { Name = "ordered_missions", IsComplex = true, QueryBuilderType = typeof(OrderedMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "name" },
            new FieldMetadata { Name = "description" },
            new FieldMetadata { Name = "order" },
            new FieldMetadata { Name = "acknowledge" },
            new FieldMetadata { Name = "createdAt" },
            new FieldMetadata { Name = "updatedAt" },
            new FieldMetadata { Name = "deletedAt" },
            new FieldMetadata { Name = "org_id" },
            new FieldMetadata { Name = "createdBy" },
            new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "updatedBy" },
            new FieldMetadata { Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "deletedBy" },
            new FieldMetadata { Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "isDeleted" },
            new FieldMetadata { Name = "tags", IsComplex = true },
        };
    }
}
