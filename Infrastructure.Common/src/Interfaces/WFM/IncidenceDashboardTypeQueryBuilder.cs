/*
 * Builds the sub-selection for the Incidence_dashboardType GraphQL type, which
 * DashboardDataQueryBuilder.WithIncidentByStatus nests under IncidentByStatus. Its metadata holds
 * two scalar fields, IncidentType and Counts. Each is reachable through a With/Except pair that
 * forwards the literal name to the base class.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class IncidenceDashboardTypeQueryBuilder : GraphQlQueryBuilder<IncidenceDashboardTypeQueryBuilder>
	{
		protected override string TypeName => "Incidence_dashboardType";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "IncidentType", IsComplex = false},
				new FieldMetadata { Name = "Counts", IsComplex = false},
	
		};

		
		public IncidenceDashboardTypeQueryBuilder WithIncidentType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("IncidentType", alias, new GraphQlDirective[] { include, skip });
		}
		public IncidenceDashboardTypeQueryBuilder ExceptIncidentType()
		{
			return ExceptField("IncidentType");
		}
		
		/// <summary>
		/// Counts also exists on IncidenceDateQueryBuilder. Each builder keeps its own field array,
		/// so the same name is declared separately in both.
		/// </summary>
		public IncidenceDashboardTypeQueryBuilder WithCounts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("Counts", alias, new GraphQlDirective[] { include, skip });
		}
		public IncidenceDashboardTypeQueryBuilder ExceptCounts()
		{
			return ExceptField("Counts");
		}
	}
}
