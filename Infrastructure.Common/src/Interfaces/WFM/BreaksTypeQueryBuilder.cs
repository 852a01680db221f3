/*
 * Builds a field selection over the GraphQL type BreaksType, which has six scalar fields: type,
 * category, and scheduled and actual start and end. Each With method adds one field by its literal
 * schema name, with an optional alias and include and skip directives. Each Except method removes
 * the same name, and every method returns the builder so calls can be chained. The static metadata
 * array lists the same six names and is returned through the overridden AllFields property.
 */
using System.Collections.Generic;
using GraphQL;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class BreaksTypeQueryBuilder : GraphQlQueryBuilder<BreaksTypeQueryBuilder>
    {
        /// <summary>
        /// The literal BreaksType is the type name given to the base class; renaming the C# class
        /// does not change it.
        /// </summary>
        protected override string TypeName { get { return @"BreaksType"; } }
    
        public override IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }
    
        public BreaksTypeQueryBuilder WithType(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The include and skip directives always go into a two-element array, even when either
            // one is null. The final null means the field takes no arguments, and every With
            // method here follows this pattern.
            return WithScalarField(@"type", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public BreaksTypeQueryBuilder ExceptType()
        {
            // Except methods pass only the schema name, so an alias or directive given to the
            // matching With method plays no part in the call.
            return ExceptField(@"type");
        }
        
        public BreaksTypeQueryBuilder WithCategory(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"category", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public BreaksTypeQueryBuilder ExceptCategory()
        {
            return ExceptField(@"category");
        }
        
        public BreaksTypeQueryBuilder WithScheduledStart(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The four time fields use capitalised words joined by underscores, unlike type and
            // category. Each literal must stay the same in its With method, its Except method and
            // the metadata array.
            return WithScalarField(@"Scheduled_Start", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public BreaksTypeQueryBuilder ExceptScheduledStart()
        {
            return ExceptField(@"Scheduled_Start");
        }
        
        public BreaksTypeQueryBuilder WithScheduledEnd(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"Scheduled_End", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public BreaksTypeQueryBuilder ExceptScheduledEnd()
        {
            return ExceptField(@"Scheduled_End");
        }
        
        public BreaksTypeQueryBuilder WithActualStart(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"Actual_Start", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public BreaksTypeQueryBuilder ExceptActualStart()
        {
            return ExceptField(@"Actual_Start");
        }
        
        public BreaksTypeQueryBuilder WithActualEnd(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"Actual_End", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public BreaksTypeQueryBuilder ExceptActualEnd()
        {
            return ExceptField(@"Actual_End");
        }

        #region "dev"
        /// <summary>
        /// One static array is shared by every instance. No entry sets IsComplex, which matches all
        /// six fields being requested through WithScalarField.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {
            new FieldMetadata{ Name = @"type" },
            new FieldMetadata{ Name = @"category" },
            new FieldMetadata{ Name = @"Scheduled_Start" },
            new FieldMetadata{ Name = @"Scheduled_End" },
            new FieldMetadata{ Name = @"Actual_Start" },
            new FieldMetadata{ Name = @"Actual_End" }
        };
        #endregion
    }
}
