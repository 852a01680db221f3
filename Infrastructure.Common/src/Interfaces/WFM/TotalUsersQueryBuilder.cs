/*
 * Builds the sub-selection for the TotalUsers GraphQL type, which
 * DashboardDataQueryBuilder.WithUsersCount nests under UsersCount. The metadata names four scalar
 * fields: ScheduledShifts, ClockedInUsers, LateShifts and CustomFormula. Each has a With method
 * taking an optional alias plus include and skip directives, and an Except method that takes no
 * arguments and forwards the field's name. An instance configured through these calls is what
 * WithUsersCount expects as its argument.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class TotalUsersQueryBuilder : GraphQlQueryBuilder<TotalUsersQueryBuilder>
	{
		protected override string TypeName => "TotalUsers";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// All four entries are scalars with no QueryBuilderType, so none of the With methods below
		/// accept a nested builder.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "ScheduledShifts", IsComplex = false},
				new FieldMetadata { Name = "ClockedInUsers", IsComplex = false},
				new FieldMetadata { Name = "LateShifts", IsComplex = false},
				new FieldMetadata { Name = "CustomFormula", IsComplex = false},
	
		};

		
		public TotalUsersQueryBuilder WithScheduledShifts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("ScheduledShifts", alias, new GraphQlDirective[] { include, skip });
		}
		public TotalUsersQueryBuilder ExceptScheduledShifts()
		{
			return ExceptField("ScheduledShifts");
		}
		
		public TotalUsersQueryBuilder WithClockedInUsers(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("ClockedInUsers", alias, new GraphQlDirective[] { include, skip });
		}
		public TotalUsersQueryBuilder ExceptClockedInUsers()
		{
			return ExceptField("ClockedInUsers");
		}
		
		public TotalUsersQueryBuilder WithLateShifts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("LateShifts", alias, new GraphQlDirective[] { include, skip });
		}
		public TotalUsersQueryBuilder ExceptLateShifts()
		{
			return ExceptField("LateShifts");
		}
		
		/// <summary>
		/// Passing only include, as in WithCustomFormula(include: d), builds the directive array {
		/// d, null }.
		/// </summary>
		public TotalUsersQueryBuilder WithCustomFormula(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("CustomFormula", alias, new GraphQlDirective[] { include, skip });
		}
		public TotalUsersQueryBuilder ExceptCustomFormula()
		{
			return ExceptField("CustomFormula");
		}
	}
}
