/*
 * Builds field selections for the GraphQL type OrderedMissionType on top of the shared
 * GraphQlQueryBuilder base. TypeName and AllFields give the base the type name and a static table
 * of seventeen fields, four of which name a nested builder type. Scalar With methods forward a
 * fixed field name, an optional alias and an include/skip pair to WithScalarField. The four object
 * With methods also pass a caller-supplied nested builder to WithObjectField. Except methods pass
 * only the name to ExceptField, and every method returns this builder type so calls chain.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
	using System.Collections.Generic;

	#pragma warning disable 612
	#pragma warning disable 108

	public class OrderedMissionTypeQueryBuilder : GraphQlQueryBuilder<OrderedMissionTypeQueryBuilder>
	{
		protected override string TypeName { get { return "OrderedMissionType"; } }

		/// <summary>
		/// Shared by every instance and exposed through AllFields in this declared order. The
		/// mission entry names MissionTypeQueryBuilder and the three user entries name
		/// WfmUserTypeQueryBuilder, matching the parameter types of WithMission and the With…User
		/// methods.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
		{
			new FieldMetadata { Name = "_id", IsComplex = true },
			new FieldMetadata { Name = "mission_id", IsComplex = true },
			new FieldMetadata { Name = "mission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
			new FieldMetadata { Name = "serial_number", IsComplex = false },
			new FieldMetadata { Name = "min_times", IsComplex = false },
			new FieldMetadata { Name = "max_times", IsComplex = false },
			new FieldMetadata { Name = "createdAt", IsComplex = false },
			new FieldMetadata { Name = "updatedAt", IsComplex = false },
			new FieldMetadata { Name = "deletedAt", IsComplex = false },
			new FieldMetadata { Name = "org_id", IsComplex = false },
			new FieldMetadata { Name = "createdBy", IsComplex = false },
			new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
			new FieldMetadata { Name = "updatedBy", IsComplex = false },
			new FieldMetadata { Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
			new FieldMetadata { Name = "deletedBy", IsComplex = false },
			new FieldMetadata { Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
			new FieldMetadata { Name = "isDeleted", IsComplex = false }
		};

		/// <summary>
		/// Takes no arguments and passes null for both base constructor parameters; the selection
		/// is then shaped only by chained With and Except calls.
		/// </summary>
		public OrderedMissionTypeQueryBuilder() : base(null, null)
		{
		}

		/// <summary>
		/// Returns the static array itself through IReadOnlyList, so no per-instance copy is made.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields
		{
			get { return AllFieldMetadata; }
		}

		/// <summary>
		/// Selects the schema field _id, with its leading underscore. The include and skip values
		/// go into the array in that order, null slots included, and a null alias is passed through
		/// as is.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}

		/// <summary>
		/// mission_id is selected as its own field, apart from the mission object below; calling
		/// this method does not request mission, and WithMission does not request mission_id.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithMissionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("mission_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptMissionId()
		{
			return ExceptField("mission_id");
		}

		/// <summary>
		/// The nested MissionTypeQueryBuilder is the one required argument and must be built by the
		/// caller before this call; alias and directives stay optional as in the scalar methods.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithMission(MissionTypeQueryBuilder missionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("mission", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptMission()
		{
			return ExceptField("mission");
		}

		/// <summary>
		/// In this type's table serial_number comes before min_times and max_times, while
		/// OrderedQuestionType lists it after them.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithSerialNumber(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("serial_number", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptSerialNumber()
		{
			return ExceptField("serial_number");
		}

		/// <summary>
		/// min_times and max_times are separate fields, so a caller wanting both bounds must call
		/// both WithMinTimes and WithMaxTimes.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithMinTimes(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("min_times", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptMinTimes()
		{
			return ExceptField("min_times");
		}

		public OrderedMissionTypeQueryBuilder WithMaxTimes(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("max_times", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptMaxTimes()
		{
			return ExceptField("max_times");
		}

		/// <summary>
		/// The three timestamp fields keep camel-case schema names, unlike the snake-case fields
		/// earlier in the table.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}

		public OrderedMissionTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}

		public OrderedMissionTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptDeletedAt()
		{
			return ExceptField("deletedAt");
		}

		/// <summary>
		/// org_id is a plain scalar with no nested builder in the table.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}

		/// <summary>
		/// createdBy is the scalar entry; the related createdUser object has its own method and is
		/// not selected by this one.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}

		/// <summary>
		/// Takes the same WfmUserTypeQueryBuilder type as WithUpdatedUser and WithDeletedUser, so
		/// one builder class serves all three user fields.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptCreatedUser()
		{
			return ExceptField("createdUser");
		}

		public OrderedMissionTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptUpdatedBy()
		{
			return ExceptField("updatedBy");
		}

		public OrderedMissionTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptUpdatedUser()
		{
			return ExceptField("updatedUser");
		}

		public OrderedMissionTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptDeletedBy()
		{
			return ExceptField("deletedBy");
		}

		/// <summary>
		/// Last of the three user-object fields; as with the others, the nested builder comes first
		/// and cannot be omitted.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedMissionTypeQueryBuilder ExceptDeletedUser()
		{
			return ExceptField("deletedUser");
		}

		/// <summary>
		/// isDeleted is the final entry in the table and is selected as a scalar.
		/// </summary>
		public OrderedMissionTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });
		}

		/// <summary>
		/// Except methods take no alias or directives, only the same field name string their With
		/// counterpart uses.
		/// </summary>
		public OrderedMissionTypeQueryBuilder ExceptIsDeleted()
		{
			return ExceptField("isDeleted");
		}
	}

	#pragma warning restore 612
	#pragma warning restore 108
}
