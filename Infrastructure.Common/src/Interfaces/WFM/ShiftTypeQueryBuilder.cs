/*
 * Builds a field selection over the GraphQL type ShiftType, with four scalar fields: type,
 * category, scheduled and actual. Each With method adds one field by its literal name with an
 * optional alias and include and skip directives. Each Except method removes the same name, and
 * all return the builder for chaining. UserTimeSheetTypeQueryBuilder takes an instance of it to
 * select its details field.
 */
using System.Collections.Generic;
using GraphQL;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ShiftTypeQueryBuilder : GraphQlQueryBuilder<ShiftTypeQueryBuilder>
    {
        /// <summary>
        /// The literal ShiftType is the type name given to the base class.
        /// </summary>
        protected override string TypeName { get { return @"ShiftType"; } }
    
        public override IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }
    
        public ShiftTypeQueryBuilder WithType(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Both directives go into the array even when null, and the final null means no field
            // arguments.
            return WithScalarField(@"type", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public ShiftTypeQueryBuilder ExceptType()
        {
            return ExceptField(@"type");
        }
        
        public ShiftTypeQueryBuilder WithCategory(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"category", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public ShiftTypeQueryBuilder ExceptCategory()
        {
            return ExceptField(@"category");
        }
        
        public ShiftTypeQueryBuilder WithScheduled(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // scheduled and actual are single scalar fields here, whereas BreaksTypeQueryBuilder
            // splits them into separate start and end fields.
            return WithScalarField(@"scheduled", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public ShiftTypeQueryBuilder ExceptScheduled()
        {
            return ExceptField(@"scheduled");
        }
        
        public ShiftTypeQueryBuilder WithActual(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"actual", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public ShiftTypeQueryBuilder ExceptActual()
        {
            return ExceptField(@"actual");
        }

        #region "dev"
        /// <summary>
        /// Four entries, none flagged IsComplex, matching the four WithScalarField methods and
        /// using exactly their names.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {
            new FieldMetadata{ Name = @"type" },
            new FieldMetadata{ Name = @"category" },
            new FieldMetadata{ Name = @"scheduled" },
            new FieldMetadata{ Name = @"actual" }
        };
        #endregion
    }
}
