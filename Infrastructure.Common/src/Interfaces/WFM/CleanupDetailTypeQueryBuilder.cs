/*
 * Builds the field selection for the CleanupDetailType result object, which the mutation metadata
 * lists as the result type of the MongoCleanup field. Each With method adds one scalar field by
 * its schema name, with an optional alias and optional include and skip directives. Each Except
 * method removes the field again by the same name. Every method returns the builder, so calls
 * chain.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public class CleanupDetailTypeQueryBuilder : GraphQlQueryBuilder<CleanupDetailTypeQueryBuilder>
    {
        protected override string TypeName => "CleanupDetailType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public CleanupDetailTypeQueryBuilder WithCollectionName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("collection_name", alias, new GraphQlDirective[] { include, skip });
        }

        public CleanupDetailTypeQueryBuilder ExceptCollectionName()
        {
            return ExceptField("collection_name");
        }

        public CleanupDetailTypeQueryBuilder WithTotalRecords(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("total_records", alias, new GraphQlDirective[] { include, skip });
        }

        public CleanupDetailTypeQueryBuilder ExceptTotalRecords()
        {
            return ExceptField("total_records");
        }

        public CleanupDetailTypeQueryBuilder WithDeletedCount(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("deleted_count", alias, new GraphQlDirective[] { include, skip });
        }

        public CleanupDetailTypeQueryBuilder ExceptDeletedCount()
        {
            return ExceptField("deleted_count");
        }

        /// <summary>
        /// The mutation metadata records this type as the QueryBuilderType of the MongoCleanup
        /// field.
        /// </summary>
        public CleanupDetailTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// These are the same snake_case strings that the With and Except methods pass, so a rename
        /// has to be made in both places.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata { Name = "collection_name" },
            new FieldMetadata { Name = "total_records" },
            new FieldMetadata { Name = "deleted_count" }
        };
    }
}
