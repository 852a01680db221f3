/*
 * Describes the selectable fields of the DashboardData GraphQL type and offers a fluent
 * With/Except pair for each field, so a caller can build up a selection set. The static metadata
 * array is exposed through AllFields. Four of its entries are object fields tied to the nested
 * builders in this namespace: IncidenceDashboardTypeQueryBuilder, IncidenceDateQueryBuilder,
 * TotalUsersQueryBuilder and FailedScansQueryBuilder. The other four are scalars. The object-field
 * methods take an instance of the matching nested builder, which carries that sub-selection, while
 * the scalar methods take only an optional alias and directives.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	/// <summary>
	/// Passing its own type as the generic argument lets the inherited builder methods return
	/// DashboardDataQueryBuilder, so calls chain without casts.
	/// </summary>
	public  class DashboardDataQueryBuilder : GraphQlQueryBuilder<DashboardDataQueryBuilder>
	{
		/// <summary>
		/// The GraphQL type name this builder reports to the base class, given as a fixed literal.
		/// </summary>
		protected override string TypeName => "DashboardData";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// Being static, this array is shared by every instance. An entry flagged IsComplex with a
		/// QueryBuilderType names the builder that selects that field's subfields; for example,
		/// UsersCount maps to TotalUsersQueryBuilder, which is also the type WithUsersCount
		/// demands.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "IncidentByStatus", IsComplex = true, QueryBuilderType = typeof(IncidenceDashboardTypeQueryBuilder)},
				new FieldMetadata { Name = "IncidentByDate", IsComplex = true, QueryBuilderType = typeof(IncidenceDateQueryBuilder)},
				new FieldMetadata { Name = "UsersCount", IsComplex = true, QueryBuilderType = typeof(TotalUsersQueryBuilder)},
				new FieldMetadata { Name = "InCompleteTasks", IsComplex = false},
				new FieldMetadata { Name = "FailedScans", IsComplex = true, QueryBuilderType = typeof(FailedScansQueryBuilder)},
				new FieldMetadata { Name = "OpenIncidents", IsComplex = false},
				new FieldMetadata { Name = "VisitorsOnSite", IsComplex = false},
				new FieldMetadata { Name = "EmployeesOnSite", IsComplex = false},
	
		};

		
		/// <summary>
		/// The nested builder supplies the subfields of IncidentByStatus. Alias, include and skip
		/// are optional; include and skip go into a two-element array in include-then-skip order,
		/// with a slot left null when not given.
		/// </summary>
		public DashboardDataQueryBuilder WithIncidentByStatus(IncidenceDashboardTypeQueryBuilder incidenceDashboardTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("IncidentByStatus", alias, incidenceDashboardTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}
		/// <summary>
		/// Removes IncidentByStatus by its name through the base class, so this literal must equal
		/// the one in the metadata and in WithIncidentByStatus.
		/// </summary>
		public DashboardDataQueryBuilder ExceptIncidentByStatus()
		{
			return ExceptField("IncidentByStatus");
		}
		
		public DashboardDataQueryBuilder WithIncidentByDate(IncidenceDateQueryBuilder incidenceDateQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("IncidentByDate", alias, incidenceDateQueryBuilder, new GraphQlDirective[] { include, skip });
		}
		public DashboardDataQueryBuilder ExceptIncidentByDate()
		{
			return ExceptField("IncidentByDate");
		}
		
		public DashboardDataQueryBuilder WithUsersCount(TotalUsersQueryBuilder totalUsersQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("UsersCount", alias, totalUsersQueryBuilder, new GraphQlDirective[] { include, skip });
		}
		public DashboardDataQueryBuilder ExceptUsersCount()
		{
			return ExceptField("UsersCount");
		}
		
		/// <summary>
		/// InCompleteTasks is a scalar in the metadata, so only the alias and directives are passed
		/// and no nested builder.
		/// </summary>
		public DashboardDataQueryBuilder WithInCompleteTasks(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("InCompleteTasks", alias, new GraphQlDirective[] { include, skip });
		}
		public DashboardDataQueryBuilder ExceptInCompleteTasks()
		{
			return ExceptField("InCompleteTasks");
		}
		
		/// <summary>
		/// FailedScansQueryBuilder here must match the QueryBuilderType recorded for FailedScans in
		/// the metadata.
		/// </summary>
		public DashboardDataQueryBuilder WithFailedScans(FailedScansQueryBuilder failedScansQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("FailedScans", alias, failedScansQueryBuilder, new GraphQlDirective[] { include, skip });
		}
		public DashboardDataQueryBuilder ExceptFailedScans()
		{
			return ExceptField("FailedScans");
		}
		
		public DashboardDataQueryBuilder WithOpenIncidents(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("OpenIncidents", alias, new GraphQlDirective[] { include, skip });
		}
		public DashboardDataQueryBuilder ExceptOpenIncidents()
		{
			return ExceptField("OpenIncidents");
		}
		
		public DashboardDataQueryBuilder WithVisitorsOnSite(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("VisitorsOnSite", alias, new GraphQlDirective[] { include, skip });
		}
		public DashboardDataQueryBuilder ExceptVisitorsOnSite()
		{
			return ExceptField("VisitorsOnSite");
		}
		
		public DashboardDataQueryBuilder WithEmployeesOnSite(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("EmployeesOnSite", alias, new GraphQlDirective[] { include, skip });
		}
		public DashboardDataQueryBuilder ExceptEmployeesOnSite()
		{
			return ExceptField("EmployeesOnSite");
		}
	}
}
