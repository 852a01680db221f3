/*
 * Describes the StoredRecurrenceRuleMissionListType GraphQL type with two fields.
 * RecurrencePattern is selected as a scalar, and ExceptionOccurrence through a caller-supplied
 * ExceptionOccurrenceMissionListTypeQueryBuilder. With methods add a field and Except methods
 * remove it by the same name string, each returning this builder for chaining.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    #region Main Class
    public class StoredRecurrenceRuleMissionListTypeQueryBuilder : GraphQlQueryBuilder<StoredRecurrenceRuleMissionListTypeQueryBuilder>
    {
        /// <summary>
        /// RecurrencePattern has no IsComplex flag and no nested type, while ExceptionOccurrence
        /// names the builder type that WithExceptionOccurrence takes.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
            new FieldMetadata { Name = "RecurrencePattern" },
            new FieldMetadata { Name = "ExceptionOccurrence", IsComplex = true, QueryBuilderType = typeof(ExceptionOccurrenceMissionListTypeQueryBuilder) }
        };

        protected override string TypeName => "StoredRecurrenceRuleMissionListType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public StoredRecurrenceRuleMissionListTypeQueryBuilder() : base(null, null)
        {
        }

        #region Type WithX
        public StoredRecurrenceRuleMissionListTypeQueryBuilder WithRecurrencePattern(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("RecurrencePattern", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public StoredRecurrenceRuleMissionListTypeQueryBuilder ExceptRecurrencePattern()
        {
            return ExceptField("RecurrencePattern");
        }

        /// <summary>
        /// The nested builder is built first and can itself carry a MissionListAssignment field.
        /// Selections therefore nest from StoredRecurrenceRule to ExceptionOccurrence to
        /// MissionListAssignment.
        /// </summary>
        public StoredRecurrenceRuleMissionListTypeQueryBuilder WithExceptionOccurrence(ExceptionOccurrenceMissionListTypeQueryBuilder exceptionOccurrenceMissionListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("ExceptionOccurrence", alias, exceptionOccurrenceMissionListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public StoredRecurrenceRuleMissionListTypeQueryBuilder ExceptExceptionOccurrence()
        {
            return ExceptField("ExceptionOccurrence");
        }
        #endregion
    }
    #endregion Main Class

}
