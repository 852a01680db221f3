/*
 * Builds the sub-selection for the INCIDENCE_DATE GraphQL type, which
 * DashboardDataQueryBuilder.WithIncidentByDate nests under IncidentByDate. Its two scalar fields,
 * IncidentDate and Counts, each have a With method that forwards the name, an optional alias and
 * the include/skip directives. Each also has an Except method that forwards only the name.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class IncidenceDateQueryBuilder : GraphQlQueryBuilder<IncidenceDateQueryBuilder>
	{
		protected override string TypeName => "INCIDENCE_DATE";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "IncidentDate", IsComplex = false},
				new FieldMetadata { Name = "Counts", IsComplex = false},
	
		};

		
		/// <summary>
		/// Fields are matched by exact string, so the capitalisation of IncidentDate here must stay
		/// in step with the metadata entry above.
		/// </summary>
		public IncidenceDateQueryBuilder WithIncidentDate(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("IncidentDate", alias, new GraphQlDirective[] { include, skip });
		}
		public IncidenceDateQueryBuilder ExceptIncidentDate()
		{
			return ExceptField("IncidentDate");
		}
		
		public IncidenceDateQueryBuilder WithCounts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("Counts", alias, new GraphQlDirective[] { include, skip });
		}
		public IncidenceDateQueryBuilder ExceptCounts()
		{
			return ExceptField("Counts");
		}
	}
}
