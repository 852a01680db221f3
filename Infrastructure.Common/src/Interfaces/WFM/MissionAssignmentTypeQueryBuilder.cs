/*
 * Defines the selection builder for MissionAssignmentType, whose static table holds twenty-seven
 * schema fields. Each With method hands the base builder the schema name, an optional alias and an
 * include/skip directive array. Each Except method withdraws the same name, and all of them return
 * this class so calls chain. Seven fields are objects needing a child builder: users, createdUser,
 * updatedUser and deletedUser take WfmUserTypeQueryBuilder, mission takes MissionTypeQueryBuilder,
 * locationCollection takes LocationTypeQueryBuilder, and StoredRecurrenceRule takes
 * StoredRecurrenceRuleTypeQueryBuilder.
 */
#pragma warning disable CS8019

using System.Collections.Generic;




namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionAssignmentTypeQueryBuilder : GraphQlQueryBuilder<MissionAssignmentTypeQueryBuilder>
    {
        /// <summary>
        /// Overrides the base builder's TypeName with the schema type this selection targets, so
        /// its spelling must match the schema exactly.
        /// </summary>
        protected override string TypeName { get; } = "MissionAssignmentType";
        
        /// <summary>
        /// AllFields exposes the static AllFieldMetadata array, shared by every instance and
        /// ordered as declared. The initializer can read it because static fields are initialized
        /// before any constructor runs.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;
        
        /// <summary>
        /// Entries keep schema order and spelling. An IsComplex flag without a QueryBuilderType, as
        /// on _id, user_id, startTime or PR_QRCodecollection, still goes through WithScalarField,
        /// so only entries carrying a QueryBuilderType get a builder parameter.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = 
        {
            new FieldMetadata { Name = "_id", IsComplex = true },
            new FieldMetadata { Name = "user_id", IsComplex = true },
            new FieldMetadata { Name = "users", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "mission_id", IsComplex = true },
            new FieldMetadata { Name = "mission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "priority", IsComplex = false },
            new FieldMetadata { Name = "startTime", IsComplex = true },
            new FieldMetadata { Name = "endTime", IsComplex = true },
            new FieldMetadata { Name = "startReminderTime", IsComplex = true },
            new FieldMetadata { Name = "endReminderTime", IsComplex = true },
            new FieldMetadata { Name = "isSnooze", IsComplex = false },
            new FieldMetadata { Name = "createdAt", IsComplex = false },
            new FieldMetadata { Name = "updatedAt", IsComplex = false },
            new FieldMetadata { Name = "deletedAt", IsComplex = false },
            new FieldMetadata { Name = "org_id", IsComplex = false },
            new FieldMetadata { Name = "createdBy", IsComplex = false },
            new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "updatedBy", IsComplex = false },
            new FieldMetadata { Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "deletedBy", IsComplex = false },
            new FieldMetadata { Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "isDeleted", IsComplex = false },
            new FieldMetadata { Name = "locationCollection", IsComplex = true, QueryBuilderType = typeof(LocationTypeQueryBuilder) },
            new FieldMetadata { Name = "PR_QRCodecollection", IsComplex = true },
            new FieldMetadata { Name = "NFCCollection", IsComplex = true },
            new FieldMetadata { Name = "StoredRecurrenceRule", IsComplex = true, QueryBuilderType = typeof(StoredRecurrenceRuleTypeQueryBuilder) },
            new FieldMetadata { Name = "isAllDay", IsComplex = false },
        };
        
        /// <summary>
        /// The leading underscore is dropped from the C# name: schema field _id becomes WithId and
        /// ExceptId, while the string passed stays "_id".
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithId(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });

        /// <summary>
        /// Except methods take no alias or directives and pass only the schema name, so the alias
        /// given to the matching With call plays no part here.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder ExceptId() => ExceptField("_id");
        public MissionAssignmentTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptUserId() => ExceptField("user_id");
        /// <summary>
        /// users and user_id are separate entries. WithUserId selects the raw id scalar, whereas
        /// WithUsers nests a WfmUserTypeQueryBuilder for the user object's fields.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithUsers(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("users", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptUsers() => ExceptField("users");
        public MissionAssignmentTypeQueryBuilder WithMissionId(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("mission_id", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptMissionId() => ExceptField("mission_id");
        /// <summary>
        /// mission pairs with mission_id the same way: the MissionTypeQueryBuilder passed in
        /// describes which mission fields come back.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithMission(MissionTypeQueryBuilder missionTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("mission", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptMission() => ExceptField("mission");
        /// <summary>
        /// priority is the first entry flagged IsComplex = false. Complex-flagged and non-complex
        /// scalars share WithScalarField, so the flag does not change the method's shape.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithPriority(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("priority", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptPriority() => ExceptField("priority");
        public MissionAssignmentTypeQueryBuilder WithStartTime(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("startTime", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptStartTime() => ExceptField("startTime");
        public MissionAssignmentTypeQueryBuilder WithEndTime(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("endTime", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptEndTime() => ExceptField("endTime");
        /// <summary>
        /// The reminder times are separate fields from startTime and endTime, each with its own
        /// With/Except pair.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithStartReminderTime(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("startReminderTime", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptStartReminderTime() => ExceptField("startReminderTime");
        public MissionAssignmentTypeQueryBuilder WithEndReminderTime(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("endReminderTime", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptEndReminderTime() => ExceptField("endReminderTime");
        /// <summary>
        /// isSnooze, the audit timestamps, org_id and the createdBy, updatedBy and deletedBy ids
        /// are non-complex scalars with no nested builder.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithIsSnooze(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("isSnooze", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptIsSnooze() => ExceptField("isSnooze");
        /// <summary>
        /// createdAt, updatedAt and deletedAt are flagged IsComplex = false, whereas startTime and
        /// endTime are flagged true, yet all of them go through WithScalarField.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptCreatedAt() => ExceptField("createdAt");
        public MissionAssignmentTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptUpdatedAt() => ExceptField("updatedAt");
        public MissionAssignmentTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptDeletedAt() => ExceptField("deletedAt");
        public MissionAssignmentTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptOrgId() => ExceptField("org_id");
        /// <summary>
        /// createdBy holds the creator's id as a scalar, while createdUser below nests a
        /// WfmUserTypeQueryBuilder. The updated and deleted pairs follow the same
        /// scalar-then-object layout.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptCreatedBy() => ExceptField("createdBy");
        public MissionAssignmentTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptCreatedUser() => ExceptField("createdUser");
        public MissionAssignmentTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptUpdatedBy() => ExceptField("updatedBy");
        public MissionAssignmentTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptUpdatedUser() => ExceptField("updatedUser");
        public MissionAssignmentTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptDeletedBy() => ExceptField("deletedBy");
        /// <summary>
        /// All four user object fields (users, createdUser, updatedUser and deletedUser) take a
        /// WfmUserTypeQueryBuilder, each configured by the caller.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptDeletedUser() => ExceptField("deletedUser");
        /// <summary>
        /// isDeleted is its own field, selected independently of deletedAt and deletedBy.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptIsDeleted() => ExceptField("isDeleted");
        /// <summary>
        /// Here locationCollection takes a LocationTypeQueryBuilder, whereas
        /// MissionAssignmentOutputTypeQueryBuilder's field of the same name takes a
        /// LocationOutputPairQueryBuilder, so builders for the two types are not interchangeable.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithLocationCollection(LocationTypeQueryBuilder locationTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("locationCollection", alias, locationTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptLocationCollection() => ExceptField("locationCollection");
        /// <summary>
        /// PR_QRCodecollection becomes WithPrQrCodecollection in C#. It is flagged IsComplex but
        /// takes no child builder, like NFCCollection after it.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithPrQrCodecollection(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("PR_QRCodecollection", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptPrQrCodecollection() => ExceptField("PR_QRCodecollection");
        public MissionAssignmentTypeQueryBuilder WithNfcCollection(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("NFCCollection", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptNfcCollection() => ExceptField("NFCCollection");
        /// <summary>
        /// StoredRecurrenceRule is an object on this type and needs a
        /// StoredRecurrenceRuleTypeQueryBuilder. Through that builder's ExceptionOccurrence field,
        /// a query can descend to ExceptionOccurrenceType and from there to
        /// MissionAssignmentOutputType.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithStoredRecurrenceRule(StoredRecurrenceRuleTypeQueryBuilder storedRecurrenceRuleTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("StoredRecurrenceRule", alias, storedRecurrenceRuleTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentTypeQueryBuilder ExceptStoredRecurrenceRule() => ExceptField("StoredRecurrenceRule");
        /// <summary>
        /// isAllDay closes the table. A further schema field needs both a FieldMetadata entry above
        /// and a With/Except pair shaped like this one.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder WithIsAllDay(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("isAllDay", alias, new GraphQlDirective[] { include, skip });

        /// <summary>
        /// ExceptIsAllDay, like every Except method, passes the same string as its With partner; if
        /// the two drift apart, the removal names a different field from the one selected.
        /// </summary>
        public MissionAssignmentTypeQueryBuilder ExceptIsAllDay() => ExceptField("isAllDay");
    }
}
#pragma warning restore CS8019
