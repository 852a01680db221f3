/*
 * Describes the GraphQL type ActionsType and gives each of its three fields a chainable pair of
 * methods. The With method adds the field to the selection, with an optional alias and
 * include/skip directives. The Except method removes it. The inherited WithScalarField and
 * ExceptField do the recording, while this class supplies only field names, its type name and the
 * static field table.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    public class ActionsTypeQueryBuilder : GraphQlQueryBuilder<ActionsTypeQueryBuilder>
    {
        // ReSharper disable once MemberHidesStaticFromOuterClass
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata
            {
                Name = "by",
            },
            new FieldMetadata
            {
                Name = "time",
                IsComplex = true,
            },
            new FieldMetadata
            {
                Name = "typeNum",
            },
        };

        protected override string TypeName { get; } = "ActionsType";

        // ReSharper disable once RedundantOverriddenMember
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public ActionsTypeQueryBuilder WithBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The directive array is filled by position, include then skip, and holds null for any
            // directive the caller leaves out.
            return WithScalarField("by", alias, new GraphQlDirective[] { include, skip });
        }

        public ActionsTypeQueryBuilder ExceptBy()
        {
            return ExceptField("by");
        }

        public ActionsTypeQueryBuilder WithTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("time", alias, new GraphQlDirective[] { include, skip });
        }

        public ActionsTypeQueryBuilder ExceptTime()
        {
            return ExceptField("time");
        }

        public ActionsTypeQueryBuilder WithTypeNum(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("typeNum", alias, new GraphQlDirective[] { include, skip });
        }

        public ActionsTypeQueryBuilder ExceptTypeNum()
        {
            return ExceptField("typeNum");
        }
    }
}
