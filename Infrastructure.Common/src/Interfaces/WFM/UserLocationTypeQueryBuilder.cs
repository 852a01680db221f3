/*
 * Describes the UserLocationType GraphQL type, whose object fields get their subfields from other
 * builders. The user field is tied to WfmUserTypeQueryBuilder and location to
 * LocationOutputPairQueryBuilder, and WithUser and WithLocation require instances of those types.
 * user_id and last_location_date are selected through methods that take no nested builder. Every
 * Except method forwards just the field name, and the field literals are snake_case while the
 * method names are Pascal-cased.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class UserLocationTypeQueryBuilder : GraphQlQueryBuilder<UserLocationTypeQueryBuilder>
	{
		protected override string TypeName => "UserLocationType";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// An entry with a QueryBuilderType names the builder class that supplies its nested
		/// selection, and the With method for that field takes the same type as its argument.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "user_id", IsComplex = false},
				new FieldMetadata { Name = "user", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
				new FieldMetadata { Name = "location", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder)},
				new FieldMetadata { Name = "last_location_date", IsComplex = true},
	
		};

		
		public UserLocationTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
		}
		public UserLocationTypeQueryBuilder ExceptUserId()
		{
			return ExceptField("user_id");
		}
		
		/// <summary>
		/// The WfmUserTypeQueryBuilder instance carries the user's subfields. The alias, if given,
		/// applies to the user field itself rather than to its subfields.
		/// </summary>
		public UserLocationTypeQueryBuilder WithUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("user", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}
		public UserLocationTypeQueryBuilder ExceptUser()
		{
			return ExceptField("user");
		}
		
		/// <summary>
		/// Follows the same pattern as WithUser, with LocationOutputPairQueryBuilder supplying the
		/// subfields of location.
		/// </summary>
		public UserLocationTypeQueryBuilder WithLocation(LocationOutputPairQueryBuilder locationOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("location", alias, locationOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
		}
		public UserLocationTypeQueryBuilder ExceptLocation()
		{
			return ExceptField("location");
		}
		
		public UserLocationTypeQueryBuilder WithLastLocationDate(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("last_location_date", alias, new GraphQlDirective[] { include, skip });
		}
		public UserLocationTypeQueryBuilder ExceptLastLocationDate()
		{
			return ExceptField("last_location_date");
		}
	}
}
