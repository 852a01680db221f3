/*
 * Builds the selection set of a GraphQL query for the LocationType schema type by chaining With
 * and Except calls on one builder. Each With method passes three things to the generic base: a
 * literal schema field name, an optional alias and a two-slot array of include and skip
 * directives. Plain values go through WithScalarField, and the five nested fields go through
 * WithObjectField. Each Except method passes the same literal to ExceptField. The static metadata
 * array lists every field name, whether it is complex and, if so, which builder type describes it,
 * and the AllFields override exposes that array.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
	using System.Collections.Generic;

	#pragma warning disable 612
	#pragma warning disable 108

	/// <summary>
	/// Selects the fields of a LocationType. Its nested objects are the coordinate pairs and the
	/// audit users.
	/// </summary>
	public class LocationTypeQueryBuilder : GraphQlQueryBuilder<LocationTypeQueryBuilder>
	{
		/// <summary>
		/// Returns a fixed literal rather than a name derived from the class, so renaming this
		/// class leaves the queried type name unchanged.
		/// </summary>
		protected override string TypeName { get { return "LocationType"; } }

		/// <summary>
		/// location and mapCenter share the pair builder type, and radius and zoom_level are plain
		/// scalars. _id is a scalar and is selected by WithId.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
		{
			new FieldMetadata { Name = "_id", IsComplex = false },
			new FieldMetadata { Name = "name", IsComplex = false },
			new FieldMetadata { Name = "description", IsComplex = false },
			new FieldMetadata { Name = "location", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder) },
			new FieldMetadata { Name = "zoom_level", IsComplex = false },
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
			new FieldMetadata { Name = "isDeleted", IsComplex = false },
			new FieldMetadata { Name = "mapCenter", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder) },
			new FieldMetadata { Name = "radius", IsComplex = false }
		};

		/// <summary>
		/// This builder starts with no fields selected, the same as the other generated builders.
		/// </summary>
		public LocationTypeQueryBuilder() : base(null, null)
		{
		}

		/// <summary>
		/// This list holds eighteen entries. Adding a schema field means adding it here and adding
		/// its With and Except pair.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields
		{
			// Returns the one static array to every instance, so the metadata is built once and
			// all builders of this type share it.
			get { return AllFieldMetadata; }
		}

		/// <summary>
		/// The C# name drops the underscore, but the literal sent is _id. Include and skip go into
		/// a new two-element array in that order, even when both are null, so the base always
		/// receives two slots. The result is typed as this builder so that further With or Except
		/// calls can follow.
		/// </summary>
		public LocationTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptId()
		{
			// Removes by the same literal that WithId adds. If the two strings drifted apart, this
			// call would aim at a different name than the one WithId selected.
			return ExceptField("_id");
		}

		public LocationTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("name", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptName()
		{
			return ExceptField("name");
		}

		public LocationTypeQueryBuilder WithDescription(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("description", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptDescription()
		{
			return ExceptField("description");
		}

		/// <summary>
		/// Give a separate pair builder instance for location and for mapCenter. Otherwise a change
		/// to one builder's fields changes the other's.
		/// </summary>
		public LocationTypeQueryBuilder WithLocation(LocationOutputPairQueryBuilder locationOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// The nested builder, not this one, decides which fields of the pair are selected. The
			// metadata entry for location names the same LocationOutputPairQueryBuilder type as
			// this parameter.
			return WithObjectField("location", alias, locationOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptLocation()
		{
			return ExceptField("location");
		}

		public LocationTypeQueryBuilder WithZoomLevel(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// The method name is ZoomLevel, but the literal keeps the schema's snake case,
			// zoom_level. Changing the literal to match the method name would ask for a different
			// field.
			return WithScalarField("zoom_level", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptZoomLevel()
		{
			return ExceptField("zoom_level");
		}

		public LocationTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}

		public LocationTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}

		public LocationTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptDeletedAt()
		{
			return ExceptField("deletedAt");
		}

		public LocationTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Same rule as zoom_level: OrgId in C#, org_id in the query.
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}

		public LocationTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// createdBy is a plain scalar, while createdUser below is the object for the same
			// audit role and needs a WfmUserTypeQueryBuilder to pick its fields. The same split
			// repeats for the updated and deleted pairs.
			return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}

		public LocationTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Example chain: new
			// LocationTypeQueryBuilder().WithName().WithCreatedUser(userBuilder) selects name plus
			// whatever fields userBuilder selects, nested under createdUser.
			return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptCreatedUser()
		{
			return ExceptField("createdUser");
		}

		public LocationTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptUpdatedBy()
		{
			return ExceptField("updatedBy");
		}

		public LocationTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Takes the same builder type as createdUser and deletedUser, and the metadata entry
			// for updatedUser names WfmUserTypeQueryBuilder to match this parameter.
			return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptUpdatedUser()
		{
			return ExceptField("updatedUser");
		}

		public LocationTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptDeletedBy()
		{
			return ExceptField("deletedBy");
		}

		public LocationTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptDeletedUser()
		{
			return ExceptField("deletedUser");
		}

		public LocationTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// isDeleted is a separate scalar from deletedAt and deletedBy, so each of the three
			// needs its own With call to be selected.
			return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptIsDeleted()
		{
			return ExceptField("isDeleted");
		}

		/// <summary>
		/// mapCenter and radius come after the audit fields in this type's metadata. They are the
		/// last fields the base class sees.
		/// </summary>
		public LocationTypeQueryBuilder WithMapCenter(LocationOutputPairQueryBuilder locationOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// The literal is the camel-case mapCenter, unlike snake-case zoom_level, and it
			// matches its metadata entry. The nested pair builder picks the coordinate fields here
			// just as it does for location.
			return WithObjectField("mapCenter", alias, locationOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptMapCenter()
		{
			return ExceptField("mapCenter");
		}

		/// <summary>
		/// radius is a scalar, and nothing on the client ties it to a unit or a range.
		/// </summary>
		public LocationTypeQueryBuilder WithRadius(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("radius", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationTypeQueryBuilder ExceptRadius()
		{
			// Removes only radius. A mapCenter selection made earlier stays as it was.
			return ExceptField("radius");
		}
	}

	#pragma warning restore 612
	#pragma warning restore 108
}
