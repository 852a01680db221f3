/*
 * Builds GraphQL selection sets for the TagsType type through the fluent base class. AllFields
 * exposes the two known fields, and the With and Except methods add or drop them by name,
 * returning the builder so calls chain.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM 
{ 
/// <summary>
/// A query builder for <see cref="TagsType"/> objects.
/// </summary>

	public class TagsTypeQueryBuilder : GraphQlQueryBuilder<TagsTypeQueryBuilder>
	{
		/// <summary>
		/// This array is static, so every builder instance shares the same metadata list returned
		/// by AllFields.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = {
			new FieldMetadata ()
			{
				Name = "tags",
				IsComplex = true
			},
			new FieldMetadata ()
			{
				Name = "org_id",
				IsComplex = false
			}};

		protected override string TypeName
		{
			get
			{
				return "TagsType";
			}
		}

		public override IReadOnlyList<FieldMetadata> AllFields
		{
			get
			{
				return AllFieldMetadata;
			}
		}

		/// <summary>
		/// Both directives go into one array, either may be null, and an optional alias renames the
		/// field in the result.
		/// </summary>
		public TagsTypeQueryBuilder WithTags(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField(fieldName: "tags", alias: alias, directives: new GraphQlDirective[] { include, skip });
		}
		
		/// <summary>
		/// ExceptTags removes the tags field from the selection by its GraphQL name.
		/// </summary>
		public TagsTypeQueryBuilder ExceptTags()
		{
			return ExceptField(fieldName: "tags");
		}

		public TagsTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField(fieldName: "org_id", alias: alias, directives: new GraphQlDirective[] { include, skip });
		}
		
		public TagsTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField(fieldName: "org_id");
		}
	}
} 
