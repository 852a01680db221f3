/*
 * Builds GraphQL selections for the DailyReportCheckListType type through a fluent API. The static
 * field table names twenty-one fields, and each With and Except pair adds or removes one of them
 * by that exact name; every call returns this builder type, so calls chain. Scalar fields go
 * through WithScalarField with only a name, alias and directives. Object fields such as user,
 * checklist, question and the created, updated and deleted user fields take a nested builder the
 * caller prepares first. WithChecklistAnswer is the only method that adds query arguments, built
 * from whichever of its two optional parameters are non-null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    #region Main Class
    public class DailyReportCheckListTypeQueryBuilder : GraphQlQueryBuilder<DailyReportCheckListTypeQueryBuilder>
    {
        /// <summary>
        /// Static and shared by every instance, and returned unchanged by AllFields. An entry with
        /// a QueryBuilderType names the nested builder for that field, and the same
        /// WfmUserTypeQueryBuilder type serves user, createdUser, updatedUser and deletedUser. Each
        /// Name is the same text that the matching With and Except methods pass, since both refer
        /// to a field only by that string.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
            new FieldMetadata { Name = "_id", IsComplex = true },
            new FieldMetadata { Name = "user_id" },
            new FieldMetadata { Name = "user", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "checklist_answer", IsComplex = true, QueryBuilderType = typeof(ChecklistOutputPairQueryBuilder) },
            new FieldMetadata { Name = "checklist_id", IsComplex = true },
            new FieldMetadata { Name = "checklist", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "checklist_progress_value" },
            new FieldMetadata { Name = "attempt_date", IsComplex = true },
            new FieldMetadata { Name = "question", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "submittedBy" },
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
            new FieldMetadata { Name = "isDeleted" }
        };

        /// <summary>
        /// Fixed type name this builder reports to its base class; it is the class name without the
        /// QueryBuilder suffix.
        /// </summary>
        protected override string TypeName => "DailyReportCheckListType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Takes no arguments and passes null for both base constructor parameters, so a builder
        /// made here never supplies values for them.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder() : base(null, null)
        {
        }

        #region Type WithX
        /// <summary>
        /// Selects _id and hands any alias to the base call alongside the name. The include and
        /// skip directives go into a two-slot array in that order, with null in any slot the caller
        /// left out.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        /// <summary>
        /// Removes _id by the same name string WithId uses, so the two refer to one field only
        /// while both literals match.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        public DailyReportCheckListTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        /// <summary>
        /// The caller builds the WfmUserTypeQueryBuilder for the nested user selection before this
        /// call, and it is passed to WithObjectField with no query arguments.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("user", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptUser()
        {
            return ExceptField("user");
        }

        /// <summary>
        /// Unlike the other With methods, this one can pass field arguments. questionId and
        /// actualAnswer are each optional, and only those given become arguments on
        /// checklist_answer. For example, passing questionId alone yields one argument named
        /// question_id, while passing neither yields an empty list rather than null.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithChecklistAnswer(ChecklistOutputPairQueryBuilder checklistOutputPairQueryBuilder, QueryBuilderParameter<object> questionId = null, QueryBuilderParameter<IEnumerable<string>> actualAnswer = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Created fresh on each call, so arguments from one call never carry into another.
            var queryArguments = new List<QueryBuilderArgumentInfo>();
            // A null parameter means the argument is left off entirely, not sent with a null
            // value.
            if (questionId != null)
            {
                queryArguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "question_id",
                    ArgumentValue = questionId
                });
            }
            // Same rule as for questionId. When both are given, question_id is added first and
            // actual_answer second, which fixes their order in the list.
            if (actualAnswer != null)
            {
                queryArguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "actual_answer",
                    ArgumentValue = actualAnswer
                });
            }
            // The argument list goes to WithObjectField even when it is empty; the nested
            // ChecklistOutputPairQueryBuilder decides which sub-fields of each answer pair are
            // selected.
            return WithObjectField("checklist_answer", alias, checklistOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, queryArguments);
        }

        /// <summary>
        /// Takes checklist_answer out by name alone; none of the arguments accepted by
        /// WithChecklistAnswer are needed to remove it.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder ExceptChecklistAnswer()
        {
            return ExceptField("checklist_answer");
        }

        public DailyReportCheckListTypeQueryBuilder WithChecklistId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("checklist_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptChecklistId()
        {
            return ExceptField("checklist_id");
        }

        /// <summary>
        /// The nested builder is a CheckListTypeQueryBuilder, matching the QueryBuilderType
        /// recorded for checklist in the field table.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithChecklist(CheckListTypeQueryBuilder checkListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("checklist", alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptChecklist()
        {
            return ExceptField("checklist");
        }

        /// <summary>
        /// checklist_progress_value is selected as a scalar, with no nested builder and no
        /// arguments.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithChecklistProgressValue(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("checklist_progress_value", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptChecklistProgressValue()
        {
            return ExceptField("checklist_progress_value");
        }

        public DailyReportCheckListTypeQueryBuilder WithAttemptDate(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("attempt_date", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptAttemptDate()
        {
            return ExceptField("attempt_date");
        }

        /// <summary>
        /// question takes a QuestionTypeQueryBuilder, the same nested type
        /// ChecklistOutputPairQueryBuilder uses for its own question field.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("question", alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptQuestion()
        {
            return ExceptField("question");
        }

        /// <summary>
        /// submittedBy is a plain scalar; unlike createdBy, updatedBy and deletedBy, it has no
        /// matching user object field in this type.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithSubmittedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("submittedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptSubmittedBy()
        {
            return ExceptField("submittedBy");
        }

        public DailyReportCheckListTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }

        public DailyReportCheckListTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }

        public DailyReportCheckListTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField("deletedAt");
        }

        public DailyReportCheckListTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        /// <summary>
        /// createdBy and createdUser are separate fields, and each method names only its own field
        /// string. Both calls are needed to get the scalar and the nested user together.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }

        /// <summary>
        /// Shares the WfmUserTypeQueryBuilder type with user, updatedUser and deletedUser, and a
        /// builder instance is passed on each call, so each field can carry its own sub-selection.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }

        public DailyReportCheckListTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField("updatedBy");
        }

        public DailyReportCheckListTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField("updatedUser");
        }

        public DailyReportCheckListTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField("deletedBy");
        }

        /// <summary>
        /// deletedUser pairs with deletedBy in the same way createdUser pairs with createdBy.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField("deletedUser");
        }

        /// <summary>
        /// isDeleted is the last entry in the field table, and this pair of methods closes the With
        /// and Except set.
        /// </summary>
        public DailyReportCheckListTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public DailyReportCheckListTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField("isDeleted");
        }
        #endregion
    }
    #endregion Main Class

}
