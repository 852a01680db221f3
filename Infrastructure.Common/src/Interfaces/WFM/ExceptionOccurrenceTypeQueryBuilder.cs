/*
 * Defines the selection builder for the ExceptionOccurrenceType GraphQL type: a fixed type name, a
 * two-entry field table, and fluent With/Except pairs that forward to the base builder and return
 * this class so calls chain. The MissionAssignment entry nests a
 * MissionAssignmentOutputTypeQueryBuilder, which is how an exception occurrence reaches assignment
 * output fields.
 */
#pragma warning disable CS8019

using System.Collections.Generic;




namespace Infrastructure.Common.Interfaces.WFM
{
    public class ExceptionOccurrenceTypeQueryBuilder : GraphQlQueryBuilder<ExceptionOccurrenceTypeQueryBuilder>
    {
        protected override string TypeName { get; } = "ExceptionOccurrenceType";
        
        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;
        
        /// <summary>
        /// ExceptionDate is marked IsComplex but has no QueryBuilderType, and WithExceptionDate
        /// selects it through WithScalarField, so it never takes a child builder.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = 
        {
            new FieldMetadata { Name = "ExceptionDate", IsComplex = true },
            new FieldMetadata { Name = "MissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentOutputTypeQueryBuilder) },
        };
        
        public ExceptionOccurrenceTypeQueryBuilder WithExceptionDate(string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithScalarField("ExceptionDate", alias, new GraphQlDirective[] { include, skip });

        public ExceptionOccurrenceTypeQueryBuilder ExceptExceptionDate() => ExceptField("ExceptionDate");
        public ExceptionOccurrenceTypeQueryBuilder WithMissionAssignment(MissionAssignmentOutputTypeQueryBuilder missionAssignmentOutputTypeQueryBuilder, string alias = null, IncludeDirective include = default, SkipDirective skip = default) => WithObjectField("MissionAssignment", alias, missionAssignmentOutputTypeQueryBuilder, new GraphQlDirective[] { include, skip });

        public ExceptionOccurrenceTypeQueryBuilder ExceptMissionAssignment() => ExceptField("MissionAssignment");
    }
}
#pragma warning restore CS8019
