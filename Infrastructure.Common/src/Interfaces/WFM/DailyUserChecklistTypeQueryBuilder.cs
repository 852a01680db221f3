/*
 * Builds the field selection for the DailyUserChecklistType GraphQL type through chained With and
 * Except calls that delegate to helpers inherited from GraphQlQueryBuilder. Scalar fields go
 * through WithScalarField with an alias and the include/skip directives; related records go
 * through WithObjectField with a child builder the caller has configured, such as
 * WfmUserTypeQueryBuilder for the user and audit-user fields. WithChecklistAnswer is the one
 * method here that also attaches field arguments, built only from the parameters the caller
 * supplied. Many fields come in pairs, a raw id or author scalar next to an object field, and each
 * half has its own With/Except methods. AllFields exposes a static table of all twenty-two fields.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class DailyUserChecklistTypeQueryBuilder : GraphQlQueryBuilder<DailyUserChecklistTypeQueryBuilder>
    {
        /// <summary>
        /// Supplies the GraphQL type name to the base class; the literal must keep its exact case.
        /// </summary>
        protected override string TypeName => "DailyUserChecklistType";
        /// <summary>
        /// Returns the static array, shared by every instance and unaffected by which fields have
        /// been selected.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public DailyUserChecklistTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            // WithId selects the wire field "_id"; the two-slot directive array holds null in any
            // slot the caller left out.
            return WithScalarField("_id", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        /// <summary>
        /// Selects only the stored user id; the linked user record and its subfields come from
        /// WithUser instead.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("user_id", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        /// <summary>
        /// The same WfmUserTypeQueryBuilder type also serves createdUser, updatedUser and
        /// deletedUser, so a caller can use differently configured instances for each of these
        /// fields.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("user", alias, wfmUserTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptUser()
        {
            return ExceptField("user");
        }

        /// <summary>
        /// The wire name is snake_case here ("user_mission_id") but camelCase for the object field
        /// ("userMission"), so each literal must be kept exactly as written rather than derived
        /// from the method name.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithUserMissionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("user_mission_id", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptUserMissionId()
        {
            return ExceptField("user_mission_id");
        }

        public DailyUserChecklistTypeQueryBuilder WithUserMission(
            UserMissionTypeQueryBuilder userMissionTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             // Uses "userMission", not "user_mission", to match the name recorded in the metadata
             // table.
             return WithObjectField("userMission", alias, userMissionTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptUserMission()
        {
            return ExceptField("userMission");
        }

        /// <summary>
        /// Unlike every other method in this document, this one can attach field arguments.
        /// questionId is typed object, so any value form is accepted, while actualAnswer takes a
        /// sequence of strings.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithChecklistAnswer(
            ChecklistOutputPairQueryBuilder checklistOutputPairQueryBuilder,
            QueryBuilderParameter<object> questionId = null,
            QueryBuilderParameter<IEnumerable<string>> actualAnswer = null,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Arguments are collected only for the parameters the caller supplied, so omitted ones
            // are left out of the list rather than added with a null value. Passing questionId
            // alone yields one entry, "question_id"; passing both yields "question_id" then
            // "actual_answer"; passing neither hands an empty list to WithObjectField.
            var args = new List<QueryBuilderArgumentInfo>();
            if (questionId != null)
            {
                args.Add(new QueryBuilderArgumentInfo{ArgumentName = "question_id", ArgumentValue = questionId});
            }
            if (actualAnswer != null)
            {
                args.Add(new QueryBuilderArgumentInfo{ArgumentName = "actual_answer", ArgumentValue = actualAnswer});
            }
             // Directives and arguments travel separately: the directives go in the two-slot array
             // and the arguments in args.
             return WithObjectField("checklist_answer", alias, checklistOutputPairQueryBuilder,
                new GraphQlDirective[]{include, skip}, args);
        }

        public DailyUserChecklistTypeQueryBuilder ExceptChecklistAnswer()
        {
            // Dropping the field needs no arguments; only the name "checklist_answer" identifies
            // it.
            return ExceptField("checklist_answer");
        }

        public DailyUserChecklistTypeQueryBuilder WithChecklistId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("checklist_id", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptChecklistId()
        {
            return ExceptField("checklist_id");
        }

        public DailyUserChecklistTypeQueryBuilder WithChecklistProgressValue(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("checklist_progress_value", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptChecklistProgressValue()
        {
            return ExceptField("checklist_progress_value");
        }

        public DailyUserChecklistTypeQueryBuilder WithAttemptDate(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("attempt_date", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptAttemptDate()
        {
            return ExceptField("attempt_date");
        }

        /// <summary>
        /// The child QuestionTypeQueryBuilder decides which question subfields are fetched, as the
        /// "question" metadata entry records.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithQuestion(
            QuestionTypeQueryBuilder questionTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("question", alias, questionTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptQuestion()
        {
            return ExceptField("question");
        }

        /// <summary>
        /// Unlike createdBy, updatedBy and deletedBy, submittedBy has no object counterpart in this
        /// builder, so only its raw value can be selected.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithSubmittedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("submittedBy", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptSubmittedBy()
        {
            return ExceptField("submittedBy");
        }

        public DailyUserChecklistTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("createdAt", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }

        public DailyUserChecklistTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }

        public DailyUserChecklistTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("deletedAt", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField("deletedAt");
        }

        public DailyUserChecklistTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("org_id", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        /// <summary>
        /// Selects the raw creator value; WithCreatedUser below selects the related user record
        /// through a child builder.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("createdBy", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }

        public DailyUserChecklistTypeQueryBuilder WithCreatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }

        /// <summary>
        /// Part of the updatedBy/updatedUser pair, which follows the same scalar-plus-object
        /// pattern as createdBy/createdUser.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("updatedBy", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField("updatedBy");
        }

        public DailyUserChecklistTypeQueryBuilder WithUpdatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField("updatedUser");
        }

        /// <summary>
        /// Part of the deletedBy/deletedUser pair; with deletedAt and isDeleted it forms the
        /// deletion fields a query can select.
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("deletedBy", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField("deletedBy");
        }

        public DailyUserChecklistTypeQueryBuilder WithDeletedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
         {
             return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder,
                new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField("deletedUser");
        }

        public DailyUserChecklistTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
         {
            return WithScalarField("isDeleted", alias, new GraphQlDirective[]{include, skip});
        }

        public DailyUserChecklistTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField("isDeleted");
        }

        /// <summary>
        /// Having no parameters lets a caller start a chain with new
        /// DailyUserChecklistTypeQueryBuilder().
        /// </summary>
        public DailyUserChecklistTypeQueryBuilder() : base(null, null) { }

        /// <summary>
        /// Holds twenty-two entries, in the same order as the method pairs above. Seven of them are
        /// object fields with a QueryBuilderType, and four of those name WfmUserTypeQueryBuilder.
        /// The table records no argument information, so the question_id and actual_answer
        /// arguments of checklist_answer exist only in WithChecklistAnswer.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata{Name = "_id", IsComplex = true},
            new FieldMetadata{Name = "user_id", IsComplex = false},
            new FieldMetadata{Name = "user", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "user_mission_id", IsComplex = true},
            new FieldMetadata{Name = "userMission", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder)},
            new FieldMetadata{Name = "checklist_answer", IsComplex = true, QueryBuilderType = typeof(ChecklistOutputPairQueryBuilder)},
            new FieldMetadata{Name = "checklist_id", IsComplex = true},
            new FieldMetadata{Name = "checklist_progress_value", IsComplex = false},
            new FieldMetadata{Name = "attempt_date", IsComplex = true},
            new FieldMetadata{Name = "question", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder)},
            new FieldMetadata{Name = "submittedBy", IsComplex = false},
            new FieldMetadata{Name = "createdAt", IsComplex = false},
            new FieldMetadata{Name = "updatedAt", IsComplex = false},
            new FieldMetadata{Name = "deletedAt", IsComplex = false},
            new FieldMetadata{Name = "org_id", IsComplex = false},
            new FieldMetadata{Name = "createdBy", IsComplex = false},
            new FieldMetadata{Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "updatedBy", IsComplex = false},
            new FieldMetadata{Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "deletedBy", IsComplex = false},
            new FieldMetadata{Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "isDeleted", IsComplex = false}
        };
    }
}
