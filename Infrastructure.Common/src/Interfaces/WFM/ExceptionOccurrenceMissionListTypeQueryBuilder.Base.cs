/*
 * Describes the ExceptionOccurrenceMissionListType GraphQL type, which has two fields.
 * ExceptionDate is selected as a scalar, and MissionListAssignment through a nested
 * MissionListAssignmentOutputTypeQueryBuilder the caller supplies. Each With method adds a field
 * and each Except method removes it by the same name string; all of them return this builder, so
 * calls chain.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    #region Main Class
    public class ExceptionOccurrenceMissionListTypeQueryBuilder : GraphQlQueryBuilder<ExceptionOccurrenceMissionListTypeQueryBuilder>
    {
        /// <summary>
        /// Field names keep their capitalised form here, unlike the snake_case names in other
        /// builders, and are the same literals the methods below pass.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
            new FieldMetadata { Name = "ExceptionDate", IsComplex = true },
            new FieldMetadata { Name = "MissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentOutputTypeQueryBuilder) }
        };

        protected override string TypeName => "ExceptionOccurrenceMissionListType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public ExceptionOccurrenceMissionListTypeQueryBuilder() : base(null, null)
        {
        }

        #region Type WithX
        public ExceptionOccurrenceMissionListTypeQueryBuilder WithExceptionDate(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ExceptionDate", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public ExceptionOccurrenceMissionListTypeQueryBuilder ExceptExceptionDate()
        {
            return ExceptField("ExceptionDate");
        }

        /// <summary>
        /// The parameter is typed MissionListAssignmentOutputTypeQueryBuilder, matching the field
        /// table entry, rather than the MissionListAssignmentTypeQueryBuilder class in this
        /// namespace.
        /// </summary>
        public ExceptionOccurrenceMissionListTypeQueryBuilder WithMissionListAssignment(MissionListAssignmentOutputTypeQueryBuilder missionListAssignmentOutputTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("MissionListAssignment", alias, missionListAssignmentOutputTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public ExceptionOccurrenceMissionListTypeQueryBuilder ExceptMissionListAssignment()
        {
            return ExceptField("MissionListAssignment");
        }
        #endregion
    }
    #endregion Main Class

}
