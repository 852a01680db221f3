/*
 * Describes the GraphQL type MediaReportOutputPair, which has the scalars media_id, media_type and
 * name, to the GraphQlQueryBuilder base. The base reads TypeName and AllFields. Each With method
 * passes a field name, an optional alias and an include/skip pair to WithScalarField. Each Except
 * method passes only the field name to ExceptField. Every method returns the builder typed as this
 * class for chaining.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
	using System.Collections.Generic;

	#pragma warning disable 612
	#pragma warning disable 108

	public class MediaReportOutputPairQueryBuilder : GraphQlQueryBuilder<MediaReportOutputPairQueryBuilder>
	{
		protected override string TypeName { get { return "MediaReportOutputPair"; } }

		/// <summary>
		/// Listed in declared order and shared by all instances; none of the three entries carries
		/// a QueryBuilderType.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
		{
			new FieldMetadata { Name = "media_id", IsComplex = false },
			new FieldMetadata { Name = "media_type", IsComplex = false },
			new FieldMetadata { Name = "name", IsComplex = false }
		};

		/// <summary>
		/// Passes null for both base constructor arguments, so an instance needs nothing from the
		/// caller to be created.
		/// </summary>
		public MediaReportOutputPairQueryBuilder() : base(null, null)
		{
		}

		public override IReadOnlyList<FieldMetadata> AllFields
		{
			get { return AllFieldMetadata; }
		}

		/// <summary>
		/// Selects the schema field media_id under its snake-case name; the C# method name is only
		/// the PascalCase form.
		/// </summary>
		public MediaReportOutputPairQueryBuilder WithMediaId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("media_id", alias, new GraphQlDirective[] { include, skip });
		}

		public MediaReportOutputPairQueryBuilder ExceptMediaId()
		{
			return ExceptField("media_id");
		}

		public MediaReportOutputPairQueryBuilder WithMediaType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("media_type", alias, new GraphQlDirective[] { include, skip });
		}

		public MediaReportOutputPairQueryBuilder ExceptMediaType()
		{
			return ExceptField("media_type");
		}

		/// <summary>
		/// Like the other With methods here, the directive array always has two slots, either of
		/// which may be null.
		/// </summary>
		public MediaReportOutputPairQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("name", alias, new GraphQlDirective[] { include, skip });
		}

		public MediaReportOutputPairQueryBuilder ExceptName()
		{
			return ExceptField("name");
		}
	}

	#pragma warning restore 612
	#pragma warning restore 108
}
