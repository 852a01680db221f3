/*
 * Lists the two scalar fields of the FailedScans GraphQL type, Site and TotalScans, and gives one
 * With/Except pair for each. DashboardDataQueryBuilder.WithFailedScans takes an instance of this
 * builder to select them.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class FailedScansQueryBuilder : GraphQlQueryBuilder<FailedScansQueryBuilder>
	{
		protected override string TypeName => "FailedScans";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "Site", IsComplex = false},
				new FieldMetadata { Name = "TotalScans", IsComplex = false},
	
		};

		
		/// <summary>
		/// Both fields are scalars, so each With method passes only the name, an optional alias and
		/// the include/skip pair, and either directive may be null.
		/// </summary>
		public FailedScansQueryBuilder WithSite(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("Site", alias, new GraphQlDirective[] { include, skip });
		}
		public FailedScansQueryBuilder ExceptSite()
		{
			return ExceptField("Site");
		}
		
		public FailedScansQueryBuilder WithTotalScans(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("TotalScans", alias, new GraphQlDirective[] { include, skip });
		}
		public FailedScansQueryBuilder ExceptTotalScans()
		{
			return ExceptField("TotalScans");
		}
	}
}
