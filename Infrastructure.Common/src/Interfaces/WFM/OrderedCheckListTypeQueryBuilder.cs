/*
 * Builds GraphQL selection sets for the OrderedCheckListType type through a fluent API over
 * GraphQlQueryBuilder. A static table lists every selectable field, whether it is complex and, for
 * nested objects, which builder type describes its subfields; AllFields hands that table to the
 * base. Each field then gets a With method and an Except method. With adds the field through
 * WithScalarField, or through WithObjectField with a caller-supplied sub-builder for nested
 * objects, and Except removes it through ExceptField. The field names match the JSON names read by
 * OrderedCheckListType.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	/// <summary>
	/// Passes itself as the generic argument, so the inherited calls return this builder type and
	/// With and Except calls chain without casts.
	/// </summary>
	public class OrderedCheckListTypeQueryBuilder : GraphQlQueryBuilder<OrderedCheckListTypeQueryBuilder>
	{
		/// <summary>
		/// The GraphQL type name that the base builder uses for this selection.
		/// </summary>
		protected override string TypeName => "OrderedCheckListType";

		/// <summary>
		/// Returns the static table below, so every instance shares one read-only list of field
		/// metadata.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// Eighteen entries, one per field. The three id fields are marked complex without a
		/// builder type, in line with their object-typed properties. Question, checklist and the
		/// three user fields name the builder that describes their subfields. Each name is the same
		/// string its With and Except pair passes, so a rename must change both places.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new[]
		{
			new FieldMetadata { Name = "_id", IsComplex = true }, 
			new FieldMetadata { Name = "question_id", IsComplex = true }, 
			new FieldMetadata { Name = "question", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) }, 
			new FieldMetadata { Name = "checklist_id", IsComplex = true }, 
			new FieldMetadata { Name = "checklist", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) }, 
			new FieldMetadata { Name = "Order" }, 
			new FieldMetadata { Name = "serial_number" }, 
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

		/// <summary>
		/// An alias changes the response key, so the value would no longer bind to the "_id"
		/// JsonProperty. Include and skip are packed into a two-slot directive array in that order,
		/// and either slot is null when the caller leaves it out.
		/// </summary>
		public OrderedCheckListTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
		}

		/// <summary>
		/// Removes _id from the selection; every Except method below passes the same name as its
		/// matching With.
		/// </summary>
		public OrderedCheckListTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}

		/// <summary>
		/// Question Reference Id
		/// </summary>
		public OrderedCheckListTypeQueryBuilder WithQuestionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("question_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptQuestionId()
		{
			return ExceptField("question_id");
		}

		/// <summary>
		/// Question
		/// </summary>
		public OrderedCheckListTypeQueryBuilder WithQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// The supplied QuestionTypeQueryBuilder carries the subfields to select under
			// "question".
			return WithObjectField("question", alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptQuestion()
		{
			return ExceptField("question");
		}

		/// <summary>
		/// Checklist Reference Id
		/// </summary>
		public OrderedCheckListTypeQueryBuilder WithChecklistId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("checklist_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptChecklistId()
		{
			return ExceptField("checklist_id");
		}

		/// <summary>
		/// Checklist
		/// </summary>
		public OrderedCheckListTypeQueryBuilder WithChecklist(CheckListTypeQueryBuilder checkListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Same pattern as WithQuestion, with a CheckListTypeQueryBuilder describing the
			// checklist subfields.
			return WithObjectField("checklist", alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptChecklist()
		{
			return ExceptField("checklist");
		}

		public OrderedCheckListTypeQueryBuilder WithOrder(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Unlike the other fields, this name is capitalized, matching both its metadata entry
			// and the Order property's JsonProperty.
			return WithScalarField("Order", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptOrder()
		{
			return ExceptField("Order");
		}

		public OrderedCheckListTypeQueryBuilder WithSerialNumber(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Snake-case name, matching the serial_number JsonProperty on OrderedCheckListType.
			return WithScalarField("serial_number", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptSerialNumber()
		{
			return ExceptField("serial_number");
		}

		public OrderedCheckListTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Camel-case name with no JsonProperty on CreatedAt, so binding relies on Newtonsoft
			// matching property names case-insensitively.
			return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}

		public OrderedCheckListTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}

		public OrderedCheckListTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptDeletedAt()
		{
			return ExceptField("deletedAt");
		}

		/// <summary>
		/// Organization Id
		/// </summary>
		public OrderedCheckListTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Selects org_id, which binds to the nullable OrgId; OrgId stays null when this field
			// is left out.
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}

		public OrderedCheckListTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}

		/// <summary>
		/// One WfmUserTypeQueryBuilder type serves createdUser, updatedUser and deletedUser, and
		/// each call adds one of those fields with its own sub-builder.
		/// </summary>
		public OrderedCheckListTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptCreatedUser()
		{
			return ExceptField("createdUser");
		}

		public OrderedCheckListTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptUpdatedBy()
		{
			return ExceptField("updatedBy");
		}

		public OrderedCheckListTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptUpdatedUser()
		{
			return ExceptField("updatedUser");
		}

		public OrderedCheckListTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptDeletedBy()
		{
			return ExceptField("deletedBy");
		}

		public OrderedCheckListTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptDeletedUser()
		{
			return ExceptField("deletedUser");
		}

		public OrderedCheckListTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Selects isDeleted; when it is left out, the nullable IsDeleted property keeps its
			// null default in results.
			return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });
		}

		public OrderedCheckListTypeQueryBuilder ExceptIsDeleted()
		{
			return ExceptField("isDeleted");
		}

		/// <summary>
		/// Passes null as the base constructor's single argument, so a builder is created with no
		/// arguments.
		/// </summary>
		public OrderedCheckListTypeQueryBuilder() : base(null)
		{
		}
	}
}
