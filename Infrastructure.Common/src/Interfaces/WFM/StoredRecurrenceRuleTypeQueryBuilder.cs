/*
 * Defines the selection builder for StoredRecurrenceRuleType, the object reached from a mission
 * assignment's StoredRecurrenceRule field. RecurrencePattern is selected as a plain scalar, and
 * ExceptionOccurrence nests an ExceptionOccurrenceTypeQueryBuilder, so a query can walk from a
 * rule to its exception occurrences.
 */
#pragma warning disable CS8019

using System.Collections.Generic;




namespace Infrastructure.Common.Interfaces.WFM
{
    public class StoredRecurrenceRuleTypeQueryBuilder : GraphQlQueryBuilder<StoredRecurrenceRuleTypeQueryBuilder>
    {
        protected override string TypeName { get; } = "StoredRecurrenceRuleType";
        
        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;
        
        private static readonly FieldMetadata[] AllFieldMetadata = 
        {
            new FieldMetadata { Name = "RecurrencePattern", IsComplex = false },
            new FieldMetadata { Name = "ExceptionOccurrence", IsComplex = true, QueryBuilderType = typeof(ExceptionOccurrenceTypeQueryBuilder) },
        };
        
        public StoredRecurrenceRuleTypeQueryBuilder WithRecurrencePattern(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("RecurrencePattern", alias, new GraphQlDirective[] { include, skip });

        public StoredRecurrenceRuleTypeQueryBuilder ExceptRecurrencePattern() => ExceptField("RecurrencePattern");
        /// <summary>
        /// The caller builds the ExceptionOccurrenceTypeQueryBuilder first. As with every With
        /// method, include and skip go in a two-element directive array even when left at their
        /// default.
        /// </summary>
        public StoredRecurrenceRuleTypeQueryBuilder WithExceptionOccurrence(ExceptionOccurrenceTypeQueryBuilder exceptionOccurrenceTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("ExceptionOccurrence", alias, exceptionOccurrenceTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public StoredRecurrenceRuleTypeQueryBuilder ExceptExceptionOccurrence() => ExceptField("ExceptionOccurrence");
    }
}
#pragma warning restore CS8019
