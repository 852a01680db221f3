/*
 * Builds a GraphQL selection set for the OrderTypeType schema type on top of GraphQlQueryBuilder.
 * Each With method adds one field by its wire name, with an optional alias and include or skip
 * directives. Each Except method removes that field again by the same name. The three user fields
 * take a nested WfmUserTypeQueryBuilder that chooses the sub-fields. Every method returns the
 * builder, so calls chain, and AllFields hands the base class the static field table.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	/// <summary>
	/// Passing the class itself as the generic argument is what lets the inherited WithScalarField
	/// and ExceptField return OrderTypeTypeQueryBuilder for chaining.
	/// </summary>
	public class OrderTypeTypeQueryBuilder : GraphQlQueryBuilder<OrderTypeTypeQueryBuilder>
	{
		/// <summary>
		/// This name is the GraphQL type the selection belongs to and must match the schema
		/// spelling exactly.
		/// </summary>
		protected override string TypeName
		{
			get { return "OrderTypeType"; }
		}

		/// <summary>
		/// Returns the same static array on every call, shared by all instances.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields
		{
			get { return AllFieldMetadata; }
		}

		/// <summary>
		/// The directive array always has two slots, and either slot is null when that directive
		/// isn't given. An alias such as "orderId" makes the response key read orderId instead of
		/// _id.
		/// </summary>
		public OrderTypeTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
		}

		/// <summary>
		/// Removal works by field name, so this string must stay identical to the one used in
		/// WithId.
		/// </summary>
		public OrderTypeTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}

		public OrderTypeTypeQueryBuilder WithMissionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("mission_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptMissionId()
		{
			return ExceptField("mission_id");
		}

		public OrderTypeTypeQueryBuilder WithSerialNumber(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("serial_number", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptSerialNumber()
		{
			return ExceptField("serial_number");
		}

		public OrderTypeTypeQueryBuilder WithMinTimes(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("min_times", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptMinTimes()
		{
			return ExceptField("min_times");
		}

		public OrderTypeTypeQueryBuilder WithMaxTimes(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("max_times", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptMaxTimes()
		{
			return ExceptField("max_times");
		}

		/// <summary>
		/// The timestamp and audit fields use camelCase wire names while the others use snake_case.
		/// Each string is copied from the schema as it stands.
		/// </summary>
		public OrderTypeTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}

		public OrderTypeTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}

		public OrderTypeTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptDeletedAt()
		{
			return ExceptField("deletedAt");
		}

		public OrderTypeTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}

		public OrderTypeTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}

		/// <summary>
		/// The nested builder decides which user fields are fetched under createdUser. The updated
		/// and deleted variants below work the same way.
		/// </summary>
		public OrderTypeTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptCreatedUser()
		{
			return ExceptField("createdUser");
		}

		public OrderTypeTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptUpdatedBy()
		{
			return ExceptField("updatedBy");
		}

		public OrderTypeTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptUpdatedUser()
		{
			return ExceptField("updatedUser");
		}

		public OrderTypeTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptDeletedBy()
		{
			return ExceptField("deletedBy");
		}

		public OrderTypeTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptDeletedUser()
		{
			return ExceptField("deletedUser");
		}

		public OrderTypeTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderTypeTypeQueryBuilder ExceptIsDeleted()
		{
			return ExceptField("isDeleted");
		}

		#region fields
		/// <summary>
		/// Lists every field name the With methods use. The user entries point QueryBuilderType at
		/// WfmUserTypeQueryBuilder for their nested selection. A new field needs an entry here as
		/// well as its With and Except pair.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = {
			new FieldMetadata { Name = "_id", IsComplex = true },
			new FieldMetadata { Name = "mission_id", IsComplex = true },
			new FieldMetadata { Name = "serial_number" },
			new FieldMetadata { Name = "min_times" },
			new FieldMetadata { Name = "max_times" },
			new FieldMetadata { Name = "createdAt" },
			new FieldMetadata { Name = "updatedAt" },
			new FieldMetadata { Name = "deletedAt" },
			new FieldMetadata { Name = "org_id" },
			new FieldMetadata { Name = "createdBy" },
			new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
			new FieldMetadata { Name = "updatedBy" },
			new FieldMetadata { Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
			new FieldMetadata { Name = "deletedBy" },
			new FieldMetadata { Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
			new FieldMetadata { Name = "isDeleted" }
		};
		#endregion
	}
}
