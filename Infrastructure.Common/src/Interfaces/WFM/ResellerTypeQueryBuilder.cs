/*
 * Builds the GraphQL selection for ResellerType, whose schema uses upper-case names (ID, NAME,
 * PARENT_ID, CRM_ID) beside a lower-case children field, so each method maps a PascalCase name to
 * the exact string sent. Every call returns the builder for chaining. children takes another
 * ResellerTypeQueryBuilder, so a reseller tree is selected to whatever depth the caller nests
 * builders.
 */
using System.Collections.Generic;
using System.Composition;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class ResellerTypeQueryBuilder : GraphQlQueryBuilder<ResellerTypeQueryBuilder>
    {
        protected override string TypeName => "ResellerType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Unlike AreaType and BranchType, which select _id, this type's identifier is the
        /// upper-case ID.
        /// </summary>
        public ResellerTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ID", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ResellerTypeQueryBuilder ExceptId()
        {
            return ExceptField("ID");
        }
        public ResellerTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("NAME", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ResellerTypeQueryBuilder ExceptName()
        {
            return ExceptField("NAME");
        }
        /// <summary>
        /// PARENT_ID is a plain scalar; the related parent is not selectable as an object from this
        /// builder, only the children below it.
        /// </summary>
        public ResellerTypeQueryBuilder WithParentId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("PARENT_ID", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ResellerTypeQueryBuilder ExceptParentId()
        {
            return ExceptField("PARENT_ID");
        }
        public ResellerTypeQueryBuilder WithCrmId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("CRM_ID", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public ResellerTypeQueryBuilder ExceptCrmId()
        {
            return ExceptField("CRM_ID");
        }
        /// <summary>
        /// Each nested builder adds one level: A.WithChildren(B.WithChildren(C)) selects resellers,
        /// their children and their grandchildren, and the innermost builder without WithChildren
        /// ends the recursion.
        /// </summary>
        public ResellerTypeQueryBuilder WithChildren(ResellerTypeQueryBuilder resellerTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("children", alias, resellerTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
            
        }
        public ResellerTypeQueryBuilder ExceptChildren()
        {
            return ExceptField("children");
        }

        public ResellerTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// Only children is flagged complex, and its QueryBuilderType points back at this same
        /// class, matching the self-typed WithChildren parameter.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
           new FieldMetadata{ Name = "ID" },
           new FieldMetadata{ Name = "NAME" },
           new FieldMetadata{ Name = "PARENT_ID" },
           new FieldMetadata{ Name = "CRM_ID" },
           new FieldMetadata{ Name = "children", IsComplex = true , QueryBuilderType = typeof(ResellerTypeQueryBuilder) },

        };
    }
  }
