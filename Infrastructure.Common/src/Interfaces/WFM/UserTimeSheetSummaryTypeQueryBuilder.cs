/*
 * Builds a field selection over the GraphQL type UserTimeSheetSummaryType, which has three scalar
 * hour fields: total, rest and work. Each With method adds a field by its snake-case schema name
 * with an optional alias and include and skip directives. Each Except method removes it, and all
 * return the builder for chaining. UserTimeSheetTypeQueryBuilder nests an instance under its
 * summary field.
 */
using System.Collections.Generic;
using GraphQL;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserTimeSheetSummaryTypeQueryBuilder : GraphQlQueryBuilder<UserTimeSheetSummaryTypeQueryBuilder>
    {
        protected override string TypeName { get { return @"UserTimeSheetSummaryType"; } }
    
        public override IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }
    
        public UserTimeSheetSummaryTypeQueryBuilder WithTotalHours(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The builder only selects total_hours, rest_hours and work_hours. It does not compute
            // or check any relation between them, such as whether rest and work add up to the
            // total.
            return WithScalarField(@"total_hours", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetSummaryTypeQueryBuilder ExceptTotalHours()
        {
            return ExceptField(@"total_hours");
        }
        
        public UserTimeSheetSummaryTypeQueryBuilder WithRestHours(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"rest_hours", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetSummaryTypeQueryBuilder ExceptRestHours()
        {
            return ExceptField(@"rest_hours");
        }
        
        public UserTimeSheetSummaryTypeQueryBuilder WithWorkHours(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"work_hours", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetSummaryTypeQueryBuilder ExceptWorkHours()
        {
            return ExceptField(@"work_hours");
        }

        #region "dev"
        /// <summary>
        /// Three plain entries whose names match the method literals exactly.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {
            new FieldMetadata{ Name = @"total_hours" },
            new FieldMetadata{ Name = @"rest_hours" },
            new FieldMetadata{ Name = @"work_hours" }
        };
        #endregion
    }
}
