/*
 * Builds the sub-selection for the UserTimeSheetSummaryType2 GraphQL type, which
 * UserTimeSheetByDayTypeQueryBuilder.WithSummary uses for its summary field. It exposes three
 * fields: total_hours, rest_hours and work_hours. Each has a With method taking an optional alias
 * and include/skip directives, and an Except method that forwards only the name.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class UserTimeSheetSummaryType2QueryBuilder : GraphQlQueryBuilder<UserTimeSheetSummaryType2QueryBuilder>
	{
		protected override string TypeName => "UserTimeSheetSummaryType2";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// These entries set only Name, so IsComplex and QueryBuilderType are left at
		/// FieldMetadata's defaults.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "total_hours" },
				new FieldMetadata { Name = "rest_hours" },
				new FieldMetadata { Name = "work_hours" },
	
		};

		
		/// <summary>
		/// The base class receives the snake_case literal total_hours; WithTotalHours is only its
		/// C# spelling.
		/// </summary>
		public UserTimeSheetSummaryType2QueryBuilder WithTotalHours(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("total_hours", alias, new GraphQlDirective[] { include, skip });
		}
		public UserTimeSheetSummaryType2QueryBuilder ExceptTotalHours()
		{
			return ExceptField("total_hours");
		}
		
		public UserTimeSheetSummaryType2QueryBuilder WithRestHours(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("rest_hours", alias, new GraphQlDirective[] { include, skip });
		}
		public UserTimeSheetSummaryType2QueryBuilder ExceptRestHours()
		{
			return ExceptField("rest_hours");
		}
		
		public UserTimeSheetSummaryType2QueryBuilder WithWorkHours(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("work_hours", alias, new GraphQlDirective[] { include, skip });
		}
		public UserTimeSheetSummaryType2QueryBuilder ExceptWorkHours()
		{
			return ExceptField("work_hours");
		}
	}
}
