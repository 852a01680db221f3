/*
 * Describes the two-field GraphQL type FingerPrintDetailOutputPair. It gives Status and value each
 * a chainable pair of methods. With adds the field, with an optional alias and include/skip
 * directives, through the inherited WithScalarField. Except removes it through ExceptField.
 * Neither field takes a nested builder.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    public class FingerPrintDetailOutputPairQueryBuilder : GraphQlQueryBuilder<FingerPrintDetailOutputPairQueryBuilder>
    {
        // ReSharper disable once MemberHidesStaticFromOuterClass
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata
            {
                Name = "Status",
            },
            new FieldMetadata
            {
                Name = "value",
            },
        };

        protected override string TypeName { get; } = "FingerPrintDetailOutputPair";

        // ReSharper disable once RedundantOverriddenMember
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public FingerPrintDetailOutputPairQueryBuilder WithStatus(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("Status", alias, new GraphQlDirective[] { include, skip });
        }

        public FingerPrintDetailOutputPairQueryBuilder ExceptStatus()
        {
            return ExceptField("Status");
        }

        public FingerPrintDetailOutputPairQueryBuilder WithValue(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("value", alias, new GraphQlDirective[] { include, skip });
        }

        public FingerPrintDetailOutputPairQueryBuilder ExceptValue()
        {
            return ExceptField("value");
        }
    }
}
