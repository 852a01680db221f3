/*
 * Builds a field selection over the GraphQL type named userTimeSheetType, which has an id, a date,
 * a shift time and name, and three nested objects. details is selected through a
 * ShiftTypeQueryBuilder, summary through a UserTimeSheetSummaryTypeQueryBuilder and allShifts
 * through a BreaksTypeQueryBuilder. Each nested builder is passed in already configured, so the
 * caller chooses its subfields beforehand. Each With method has an Except counterpart with the
 * same name, and all return the builder for chaining. No field here takes arguments.
 */
using System.Collections.Generic;
using GraphQL;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserTimeSheetTypeQueryBuilder : GraphQlQueryBuilder<UserTimeSheetTypeQueryBuilder>
    {
        /// <summary>
        /// The type name literal starts with a lowercase letter and is given to the base class
        /// exactly as written.
        /// </summary>
        protected override string TypeName { get { return @"userTimeSheetType"; } }
    
        public override IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }
    
        public UserTimeSheetTypeQueryBuilder WithId(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // _id and date are requested as scalars, although their metadata entries set IsComplex
            // without a nested builder type.
            return WithScalarField(@"_id", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetTypeQueryBuilder ExceptId()
        {
            return ExceptField(@"_id");
        }
        
        public UserTimeSheetTypeQueryBuilder WithDate(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"date", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetTypeQueryBuilder ExceptDate()
        {
            return ExceptField(@"date");
        }
        
        public UserTimeSheetTypeQueryBuilder WithShiftTime(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // shift_time and shift_name are plain scalars named in snake case. Their literals must
            // match the metadata entries.
            return WithScalarField(@"shift_time", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetTypeQueryBuilder ExceptShiftTime()
        {
            return ExceptField(@"shift_time");
        }
        
        public UserTimeSheetTypeQueryBuilder WithShiftName(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"shift_name", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetTypeQueryBuilder ExceptShiftName()
        {
            return ExceptField(@"shift_name");
        }
        
        public UserTimeSheetTypeQueryBuilder WithDetails(ShiftTypeQueryBuilder shiftTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The nested ShiftTypeQueryBuilder's own field choices decide what appears under
            // details.
            return WithObjectField(@"details", @alias, shiftTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetTypeQueryBuilder ExceptDetails()
        {
            return ExceptField(@"details");
        }
        
        public UserTimeSheetTypeQueryBuilder WithSummary(UserTimeSheetSummaryTypeQueryBuilder userTimeSheetSummaryTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // summary nests a UserTimeSheetSummaryTypeQueryBuilder, whose hour fields the caller
            // selects before this call.
            return WithObjectField(@"summary", @alias, userTimeSheetSummaryTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetTypeQueryBuilder ExceptSummary()
        {
            return ExceptField(@"summary");
        }
        
        public UserTimeSheetTypeQueryBuilder WithAllShifts(BreaksTypeQueryBuilder breaksTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // allShifts is selected with a BreaksTypeQueryBuilder, and its metadata entry names
            // the same type, so the two must change together.
            return WithObjectField(@"allShifts", @alias, breaksTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public UserTimeSheetTypeQueryBuilder ExceptAllShifts()
        {
            return ExceptField(@"allShifts");
        }

        #region "dev"
        /// <summary>
        /// Seven entries matching the seven With methods. The three object fields record their
        /// nested builder types, which ties this builder to the ShiftType, summary and BreaksType
        /// builders.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {
            new FieldMetadata{ Name = @"_id", IsComplex = true },
            new FieldMetadata{ Name = @"date", IsComplex = true },
            new FieldMetadata{ Name = @"shift_time" },
            new FieldMetadata{ Name = @"shift_name" },
            new FieldMetadata{ Name = @"details", IsComplex = true, QueryBuilderType = typeof(ShiftTypeQueryBuilder) },
            new FieldMetadata{ Name = @"summary", IsComplex = true, QueryBuilderType = typeof(UserTimeSheetSummaryTypeQueryBuilder) },
            new FieldMetadata{ Name = @"allShifts", IsComplex = true, QueryBuilderType = typeof(BreaksTypeQueryBuilder) }
        };
        #endregion
    }
}
