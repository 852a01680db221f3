/*
 * Provides chainable With and Except calls for the eight scalar fields of RequestType, passing
 * each field name with an optional alias and include/skip directive pair to the base class. None
 * of its methods take a nested builder. LwUserProfileTypeQueryBuilder has no field that accepts
 * it, so it is used on its own rather than inside a profile selection.
 */
using System.Collections.Generic;
#nullable enable

namespace Infrastructure.Common.Interfaces.WFM 
{
	public class RequestTypeQueryBuilder : GraphQlQueryBuilder<RequestTypeQueryBuilder>
	{
		protected override string TypeName => "RequestType";

		/// <summary>
		/// The field literal keeps its leading underscore, "_id", while the method name drops it.
		/// ExceptId uses the same underscored literal.
		/// </summary>
		public RequestTypeQueryBuilder WithId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective?[] { include, skip });
		}

		public RequestTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}

		public RequestTypeQueryBuilder WithName(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("name", alias, new GraphQlDirective?[] { include, skip });
		}

		public RequestTypeQueryBuilder ExceptName()
		{
			return ExceptField("name");
		}

		public RequestTypeQueryBuilder WithCreatedAt(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("createdAt", alias, new GraphQlDirective?[] { include, skip });
		}

		public RequestTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}

		public RequestTypeQueryBuilder WithUpdatedAt(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective?[] { include, skip });
		}

		public RequestTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}

		/// <summary>
		/// deletedAt and isDeleted are separate fields with separate calls. Each call passes only
		/// its own name, so selecting one does not select the other.
		/// </summary>
		public RequestTypeQueryBuilder WithDeletedAt(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("deletedAt", alias, new GraphQlDirective?[] { include, skip });
		}

		public RequestTypeQueryBuilder ExceptDeletedAt()
		{
			return ExceptField("deletedAt");
		}

		public RequestTypeQueryBuilder WithOrgId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective?[] { include, skip });
		}

		public RequestTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}

		/// <summary>
		/// createdBy follows the camelCase of createdAt, while org_id above is snake_case. The
		/// literal spelling, not the method name, is what reaches the base class.
		/// </summary>
		public RequestTypeQueryBuilder WithCreatedBy(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("createdBy", alias, new GraphQlDirective?[] { include, skip });
		}

		public RequestTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}

		public RequestTypeQueryBuilder WithIsDeleted(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("isDeleted", alias, new GraphQlDirective?[] { include, skip });
		}

		public RequestTypeQueryBuilder ExceptIsDeleted()
		{
			return ExceptField("isDeleted");
		}

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// A static array shared by all instances. Its eight names match the With/Except literals
		/// in declaration order, and keeping it matching the methods means adding an entry here for
		/// any new field.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[] {
			new FieldMetadata { Name = "_id", IsComplex = true },
			new FieldMetadata { Name = "name" },
			new FieldMetadata { Name = "createdAt" },
			new FieldMetadata { Name = "updatedAt" },
			new FieldMetadata { Name = "deletedAt" },
			new FieldMetadata { Name = "org_id" },
			new FieldMetadata { Name = "createdBy" },
			new FieldMetadata { Name = "isDeleted" }
		};
	}
}
