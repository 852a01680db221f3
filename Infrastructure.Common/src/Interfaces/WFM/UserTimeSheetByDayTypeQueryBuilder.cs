/*
 * Describes the userTimeSheetByDayType GraphQL type: a date field and two object fields, details
 * and summary. Their subfields are chosen by ShiftType2QueryBuilder and
 * UserTimeSheetSummaryType2QueryBuilder respectively. WithDetails and WithSummary take an instance
 * of the matching builder, so a caller configures that nested builder before attaching it here,
 * while WithDate takes only an alias and directives.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class UserTimeSheetByDayTypeQueryBuilder : GraphQlQueryBuilder<UserTimeSheetByDayTypeQueryBuilder>
	{
		protected override string TypeName => "userTimeSheetByDayType";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// The date entry sets only Name, so IsComplex and QueryBuilderType keep whatever defaults
		/// FieldMetadata gives them.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "date" },
				new FieldMetadata { Name = "details", IsComplex = true, QueryBuilderType = typeof(ShiftType2QueryBuilder)},
				new FieldMetadata { Name = "summary", IsComplex = true, QueryBuilderType = typeof(UserTimeSheetSummaryType2QueryBuilder)},
	
		};

		
		public UserTimeSheetByDayTypeQueryBuilder WithDate(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("date", alias, new GraphQlDirective[] { include, skip });
		}
		public UserTimeSheetByDayTypeQueryBuilder ExceptDate()
		{
			return ExceptField("date");
		}
		
		/// <summary>
		/// The details literal is shared by WithDetails and ExceptDetails. The argument type
		/// ShiftType2QueryBuilder matches the QueryBuilderType recorded for details in the
		/// metadata.
		/// </summary>
		public UserTimeSheetByDayTypeQueryBuilder WithDetails(ShiftType2QueryBuilder shiftType2QueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("details", alias, shiftType2QueryBuilder, new GraphQlDirective[] { include, skip });
		}
		public UserTimeSheetByDayTypeQueryBuilder ExceptDetails()
		{
			return ExceptField("details");
		}
		
		/// <summary>
		/// WithSummary likewise requires UserTimeSheetSummaryType2QueryBuilder, the type recorded
		/// for summary in the metadata.
		/// </summary>
		public UserTimeSheetByDayTypeQueryBuilder WithSummary(UserTimeSheetSummaryType2QueryBuilder userTimeSheetSummaryType2QueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("summary", alias, userTimeSheetSummaryType2QueryBuilder, new GraphQlDirective[] { include, skip });
		}
		public UserTimeSheetByDayTypeQueryBuilder ExceptSummary()
		{
			return ExceptField("summary");
		}
	}
}
