/*
 * Defines the selection builder for MissionAssignmentOutputType, the shape reached from an
 * exception occurrence's MissionAssignment field. A static table lists the ten schema fields.
 * Every With method passes the exact schema name, an optional alias and an array holding the
 * include and skip directives to the base builder. Each Except method removes that name again. Two
 * fields, locationCollection and users, need a nested builder instance, so selecting them pulls
 * LocationOutputPairQueryBuilder and WfmUserTypeQueryBuilder into the same query.
 */
#pragma warning disable CS8019

using System.Collections.Generic;




namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionAssignmentOutputTypeQueryBuilder : GraphQlQueryBuilder<MissionAssignmentOutputTypeQueryBuilder>
    {
        protected override string TypeName { get; } = "MissionAssignmentOutputType";
        
        /// <summary>
        /// Returns the shared static array, so every instance exposes the same metadata in
        /// declaration order. The property initializer can read AllFieldMetadata because static
        /// fields are set before any instance is built.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;
        
        /// <summary>
        /// Names here are the raw schema spellings, mixing snake_case, camelCase and leading
        /// capitals. The With and Except methods pass these same strings, so an entry and its
        /// methods must be renamed together.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = 
        {
            new FieldMetadata { Name = "user_id", IsComplex = true },
            new FieldMetadata { Name = "mission_id", IsComplex = true },
            new FieldMetadata { Name = "priority", IsComplex = false },
            new FieldMetadata { Name = "startTime", IsComplex = true },
            new FieldMetadata { Name = "endTime", IsComplex = true },
            new FieldMetadata { Name = "locationCollection", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder) },
            new FieldMetadata { Name = "PR_QRCodecollection", IsComplex = true },
            new FieldMetadata { Name = "NFCCollection", IsComplex = true },
            new FieldMetadata { Name = "StoredRecurrenceRule", IsComplex = false },
            new FieldMetadata { Name = "users", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
        };
        
        /// <summary>
        /// C# names are derived from schema names: user_id becomes WithUserId and ExceptUserId, but
        /// the string passed stays "user_id".
        /// </summary>
        public MissionAssignmentOutputTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptUserId() => ExceptField("user_id");
        public MissionAssignmentOutputTypeQueryBuilder WithMissionId(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("mission_id", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptMissionId() => ExceptField("mission_id");
        public MissionAssignmentOutputTypeQueryBuilder WithPriority(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("priority", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptPriority() => ExceptField("priority");
        public MissionAssignmentOutputTypeQueryBuilder WithStartTime(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("startTime", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptStartTime() => ExceptField("startTime");
        public MissionAssignmentOutputTypeQueryBuilder WithEndTime(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("endTime", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptEndTime() => ExceptField("endTime");
        /// <summary>
        /// locationCollection is an object field here, so the caller must supply a
        /// LocationOutputPairQueryBuilder describing its sub-selection.
        /// MissionAssignmentTypeQueryBuilder's field of the same name instead takes a
        /// LocationTypeQueryBuilder.
        /// </summary>
        public MissionAssignmentOutputTypeQueryBuilder WithLocationCollection(LocationOutputPairQueryBuilder locationOutputPairQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("locationCollection", alias, locationOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptLocationCollection() => ExceptField("locationCollection");
        /// <summary>
        /// PR_QRCodecollection maps to WithPrQrCodecollection, with the underscore dropped and each
        /// part recased. Although the entry is IsComplex, it is selected as a scalar with no child
        /// builder, as is NFCCollection below.
        /// </summary>
        public MissionAssignmentOutputTypeQueryBuilder WithPrQrCodecollection(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("PR_QRCodecollection", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptPrQrCodecollection() => ExceptField("PR_QRCodecollection");
        public MissionAssignmentOutputTypeQueryBuilder WithNfcCollection(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("NFCCollection", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptNfcCollection() => ExceptField("NFCCollection");
        /// <summary>
        /// StoredRecurrenceRule is a plain scalar on this output type. On MissionAssignmentType the
        /// same name is an object that needs a StoredRecurrenceRuleTypeQueryBuilder.
        /// </summary>
        public MissionAssignmentOutputTypeQueryBuilder WithStoredRecurrenceRule(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("StoredRecurrenceRule", alias, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptStoredRecurrenceRule() => ExceptField("StoredRecurrenceRule");
        /// <summary>
        /// users nests a WfmUserTypeQueryBuilder that the caller configures before passing it in.
        /// </summary>
        public MissionAssignmentOutputTypeQueryBuilder WithUsers(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("users", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public MissionAssignmentOutputTypeQueryBuilder ExceptUsers() => ExceptField("users");
    }
}
#pragma warning restore CS8019
