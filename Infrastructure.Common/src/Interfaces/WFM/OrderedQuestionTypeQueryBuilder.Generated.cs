/*
 * Builds field selections for the GraphQL type OrderedQuestionType through the GraphQlQueryBuilder
 * base. It mirrors OrderedMissionTypeQueryBuilder field for field, except that question_id and
 * question replace the mission pair and serial_number moves after the bounds. The base gets the
 * type name from TypeName and the seventeen-entry field table from AllFields. Each method forwards
 * its fixed schema name to WithScalarField, WithObjectField or ExceptField, and returns this
 * builder type so selections can be chained.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
	using System.Collections.Generic;

	#pragma warning disable 612
	#pragma warning disable 108

	public class OrderedQuestionTypeQueryBuilder : GraphQlQueryBuilder<OrderedQuestionTypeQueryBuilder>
	{
		/// <summary>
		/// The string given to the base as the GraphQL type name, spelled as in the schema.
		/// </summary>
		protected override string TypeName { get { return "OrderedQuestionType"; } }

		/// <summary>
		/// Static field table in declared order, shared by all instances. question names
		/// QuestionTypeQueryBuilder as its nested builder, and createdUser, updatedUser and
		/// deletedUser each name WfmUserTypeQueryBuilder, the same types the matching With methods
		/// require.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
		{
			new FieldMetadata { Name = "_id", IsComplex = true },
			new FieldMetadata { Name = "question_id", IsComplex = true },
			new FieldMetadata { Name = "question", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
			new FieldMetadata { Name = "min_times", IsComplex = false },
			new FieldMetadata { Name = "max_times", IsComplex = false },
			new FieldMetadata { Name = "serial_number", IsComplex = false },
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
		/// Parameterless; both base constructor arguments are null, and instances are shaped
		/// afterwards through the With and Except calls.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder() : base(null, null)
		{
		}

		/// <summary>
		/// Hands back the shared static array directly, read-only through the interface, with no
		/// copy per call.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields
		{
			get { return AllFieldMetadata; }
		}

		/// <summary>
		/// Uses the schema name _id; both directive slots are always present in include, skip order
		/// even when the caller passes neither.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}

		/// <summary>
		/// question_id is a separate field from the question object, and each must be requested
		/// through its own method.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithQuestionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("question_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptQuestionId()
		{
			return ExceptField("question_id");
		}

		/// <summary>
		/// The caller supplies a QuestionTypeQueryBuilder already set up with the question's
		/// fields; it is the only required parameter.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("question", alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptQuestion()
		{
			return ExceptField("question");
		}

		/// <summary>
		/// min_times and max_times are independent fields, so requesting both bounds takes two
		/// calls.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithMinTimes(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("min_times", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptMinTimes()
		{
			return ExceptField("min_times");
		}

		public OrderedQuestionTypeQueryBuilder WithMaxTimes(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("max_times", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptMaxTimes()
		{
			return ExceptField("max_times");
		}

		/// <summary>
		/// serial_number follows min_times and max_times in this table, the reverse of the order in
		/// OrderedMissionType.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithSerialNumber(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("serial_number", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptSerialNumber()
		{
			return ExceptField("serial_number");
		}

		/// <summary>
		/// Timestamp fields use camel-case schema names such as createdAt, unlike the snake-case
		/// identifiers above.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}

		public OrderedQuestionTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}

		public OrderedQuestionTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptDeletedAt()
		{
			return ExceptField("deletedAt");
		}

		/// <summary>
		/// org_id is selected as a plain scalar; the table gives it no nested builder.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}

		/// <summary>
		/// createdBy is the scalar counterpart of createdUser; selecting one does not select the
		/// other.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}

		/// <summary>
		/// Requires a WfmUserTypeQueryBuilder, the same nested builder type used for updatedUser
		/// and deletedUser.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptCreatedUser()
		{
			return ExceptField("createdUser");
		}

		public OrderedQuestionTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptUpdatedBy()
		{
			return ExceptField("updatedBy");
		}

		public OrderedQuestionTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptUpdatedUser()
		{
			return ExceptField("updatedUser");
		}

		public OrderedQuestionTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptDeletedBy()
		{
			return ExceptField("deletedBy");
		}

		/// <summary>
		/// Completes the three user-object fields; alias and directives work as in every other With
		/// method of this class.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedQuestionTypeQueryBuilder ExceptDeletedUser()
		{
			return ExceptField("deletedUser");
		}

		/// <summary>
		/// isDeleted, the table's last entry, is requested as a scalar.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });
		}

		/// <summary>
		/// Passes only the field name to ExceptField; no alias or directive applies when excluding
		/// a field.
		/// </summary>
		public OrderedQuestionTypeQueryBuilder ExceptIsDeleted()
		{
			return ExceptField("isDeleted");
		}
	}

	#pragma warning restore 612
	#pragma warning restore 108
}
