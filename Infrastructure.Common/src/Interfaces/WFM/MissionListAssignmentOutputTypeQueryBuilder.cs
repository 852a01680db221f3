/*
 * Builds the field selection for the MissionListAssignmentOutputType GraphQL type through chained
 * With and Except calls. Scalar fields are handed with an alias and the include/skip directives to
 * the inherited WithScalarField. The locationCollection and users fields take caller-configured
 * child builders that decide their subfields. Wire names here mix snake_case, camelCase,
 * PascalCase and upper-case acronyms, so each literal is kept exactly as the field is named and
 * not derived from the method name. AllFields publishes a static table of the nine fields, shared
 * by all instances.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionListAssignmentOutputTypeQueryBuilder : GraphQlQueryBuilder<MissionListAssignmentOutputTypeQueryBuilder>
    {
        /// <summary>
        /// Supplies the GraphQL type name to the base class; the literal must keep its exact case.
        /// </summary>
        protected override string TypeName => "MissionListAssignmentOutputType";
        /// <summary>
        /// Returns the static array shared by every instance.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// This type has no "_id" field, so unlike the other builders in this document it starts
        /// with user_id and offers no WithId.
        /// </summary>
        public MissionListAssignmentOutputTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("user_id", alias, new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        public MissionListAssignmentOutputTypeQueryBuilder WithMissionListId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            // The wire name mixes cases ("missionList_id"), so WithMissionListId and
            // ExceptMissionListId must both keep this exact literal.
            return WithScalarField("missionList_id", alias, new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptMissionListId()
        {
            return ExceptField("missionList_id");
        }

        public MissionListAssignmentOutputTypeQueryBuilder WithStartTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("startTime", alias, new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptStartTime()
        {
            return ExceptField("startTime");
        }

        public MissionListAssignmentOutputTypeQueryBuilder WithEndTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("endTime", alias, new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptEndTime()
        {
            return ExceptField("endTime");
        }

        /// <summary>
        /// A single LocationOutputPairQueryBuilder describes the subfields of the collection; in
        /// GraphQL, a selection on a list field applies to each item.
        /// </summary>
        public MissionListAssignmentOutputTypeQueryBuilder WithLocationCollection(
            LocationOutputPairQueryBuilder locationOutputPairQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("locationCollection", alias, locationOutputPairQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptLocationCollection()
        {
            return ExceptField("locationCollection");
        }

        /// <summary>
        /// The method name normalises the casing while the wire name stays "PR_QRCodecollection",
        /// with the lower-case "collection" kept as written.
        /// </summary>
        public MissionListAssignmentOutputTypeQueryBuilder WithPrQrCodecollection(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("PR_QRCodecollection", alias, new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptPrQrCodecollection()
        {
            return ExceptField("PR_QRCodecollection");
        }

        /// <summary>
        /// WithNfcCollection maps to the upper-case wire name "NFCCollection".
        /// </summary>
        public MissionListAssignmentOutputTypeQueryBuilder WithNfcCollection(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("NFCCollection", alias, new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptNfcCollection()
        {
            return ExceptField("NFCCollection");
        }

        /// <summary>
        /// This wire name is PascalCase, unlike the snake_case and camelCase fields before it.
        /// </summary>
        public MissionListAssignmentOutputTypeQueryBuilder WithStoredRecurrenceRule(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("StoredRecurrenceRule", alias, new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptStoredRecurrenceRule()
        {
            return ExceptField("StoredRecurrenceRule");
        }

        /// <summary>
        /// The WfmUserTypeQueryBuilder passed here chooses which subfields are fetched for each
        /// entry of users.
        /// </summary>
        public MissionListAssignmentOutputTypeQueryBuilder WithUsers(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("users", alias, wfmUserTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public MissionListAssignmentOutputTypeQueryBuilder ExceptUsers()
        {
            return ExceptField("users");
        }

        /// <summary>
        /// Having no parameters lets a caller start a chain with new
        /// MissionListAssignmentOutputTypeQueryBuilder().
        /// </summary>
        public MissionListAssignmentOutputTypeQueryBuilder() : base(null, null) { }

        /// <summary>
        /// Nine entries in method order; locationCollection and users are the two with a
        /// QueryBuilderType, matching the child builder types their With methods accept. The wire
        /// names here must match the literals in the methods character for character.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata{Name = "user_id", IsComplex = true},
            new FieldMetadata{Name = "missionList_id", IsComplex = true},
            new FieldMetadata{Name = "startTime", IsComplex = true},
            new FieldMetadata{Name = "endTime", IsComplex = true},
            new FieldMetadata{Name = "locationCollection", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder)},
            new FieldMetadata{Name = "PR_QRCodecollection", IsComplex = true},
            new FieldMetadata{Name = "NFCCollection", IsComplex = true},
            new FieldMetadata{Name = "StoredRecurrenceRule", IsComplex = false},
            new FieldMetadata{Name = "users", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)}
        };
    }
}
