/*
 * Describes the GraphQL type LocationOutputPair to the shared GraphQlQueryBuilder base. It has two
 * scalar fields, latitude and longitude. TypeName and AllFields give the base the type name and
 * the field table. Each With or Except method forwards a fixed field name to a base method and
 * returns the result as this builder type, so calls can be chained.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
	using System.Collections.Generic;

	#pragma warning disable 612
	#pragma warning disable 108

	public class LocationOutputPairQueryBuilder : GraphQlQueryBuilder<LocationOutputPairQueryBuilder>
	{
		protected override string TypeName { get { return "LocationOutputPair"; } }

		/// <summary>
		/// Static table returned by AllFields and shared by every instance; neither entry names a
		/// nested builder.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
		{
			new FieldMetadata { Name = "latitude", IsComplex = false },
			new FieldMetadata { Name = "longitude", IsComplex = false }
		};

		public LocationOutputPairQueryBuilder() : base(null, null)
		{
		}

		public override IReadOnlyList<FieldMetadata> AllFields
		{
			get { return AllFieldMetadata; }
		}

		/// <summary>
		/// The include and skip arguments always fill a two-slot array in that order, even when
		/// both are left null.
		/// </summary>
		public LocationOutputPairQueryBuilder WithLatitude(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("latitude", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationOutputPairQueryBuilder ExceptLatitude()
		{
			return ExceptField("latitude");
		}

		public LocationOutputPairQueryBuilder WithLongitude(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("longitude", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationOutputPairQueryBuilder ExceptLongitude()
		{
			return ExceptField("longitude");
		}
	}

	#pragma warning restore 612
	#pragma warning restore 108
}
