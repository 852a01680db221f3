/*
 * Describes the ChecklistOutputPair GraphQL type to a fluent query builder. A static field table
 * lists its three field names. Each With method adds one field to the selection, and each Except
 * method takes it out by the same name string. Calls return the builder typed as
 * ChecklistOutputPairQueryBuilder, so they chain. The question field takes a nested
 * QuestionTypeQueryBuilder that the caller builds first and passes in.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    #region Main Class
    public class ChecklistOutputPairQueryBuilder : GraphQlQueryBuilder<ChecklistOutputPairQueryBuilder>
    {
        /// <summary>
        /// Static, so one table is shared by every instance; AllFields hands it out read-only, and
        /// the names here are the same strings the With and Except methods pass.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
            new FieldMetadata { Name = "question_id", IsComplex = true },
            new FieldMetadata { Name = "actual_answer", IsComplex = true },
            new FieldMetadata { Name = "question", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) }
        };

        protected override string TypeName => "ChecklistOutputPair";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public ChecklistOutputPairQueryBuilder() : base(null, null)
        {
        }

        #region Type WithX
        public ChecklistOutputPairQueryBuilder WithQuestionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // include and skip always go into a two-slot array in that order, and a slot is null
            // when the caller leaves that directive out.
            return WithScalarField("question_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public ChecklistOutputPairQueryBuilder ExceptQuestionId()
        {
            return ExceptField("question_id");
        }

        public ChecklistOutputPairQueryBuilder WithActualAnswer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("actual_answer", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public ChecklistOutputPairQueryBuilder ExceptActualAnswer()
        {
            return ExceptField("actual_answer");
        }

        public ChecklistOutputPairQueryBuilder WithQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("question", alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public ChecklistOutputPairQueryBuilder ExceptQuestion()
        {
            return ExceptField("question");
        }
        #endregion
    }
    #endregion Main Class

}
