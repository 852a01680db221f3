/*
 * Describes the LW_UserConfigHistoryType GraphQL type for field selection: five fields, each
 * paired with a With and an Except method. The field names use snake_case, camelCase and a leading
 * underscore. The C# method names are Pascal-cased forms of them, such as WithUserId for user_id
 * and WithCreatedAt for createdAt, so the literal inside each method, not the method name, is what
 * reaches the base class. None of the With methods here take a nested builder.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class LwUserConfigHistoryTypeQueryBuilder : GraphQlQueryBuilder<LwUserConfigHistoryTypeQueryBuilder>
	{
		protected override string TypeName => "LW_UserConfigHistoryType";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// Five entries; AllFields exposes them in the order they are listed here.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "_id", IsComplex = true},
				new FieldMetadata { Name = "user_id", IsComplex = false},
				new FieldMetadata { Name = "org_id", IsComplex = false},
				new FieldMetadata { Name = "createdAt", IsComplex = false},
				new FieldMetadata { Name = "createdBy", IsComplex = false},
	
		};

		
		/// <summary>
		/// Selects _id with only an alias and directives, no nested builder. The method name drops
		/// the leading underscore, but the string passed on keeps it.
		/// </summary>
		public LwUserConfigHistoryTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
		}
		public LwUserConfigHistoryTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}
		
		public LwUserConfigHistoryTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
		}
		public LwUserConfigHistoryTypeQueryBuilder ExceptUserId()
		{
			return ExceptField("user_id");
		}
		
		/// <summary>
		/// Renaming WithOrgId leaves the request unchanged, but editing the org_id literal changes
		/// the field name handed to the base class.
		/// </summary>
		public LwUserConfigHistoryTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}
		public LwUserConfigHistoryTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}
		
		public LwUserConfigHistoryTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
		}
		public LwUserConfigHistoryTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}
		
		public LwUserConfigHistoryTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
		}
		public LwUserConfigHistoryTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}
	}
}
