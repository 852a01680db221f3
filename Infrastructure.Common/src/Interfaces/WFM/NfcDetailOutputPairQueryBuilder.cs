/*
 * Builds a GraphQL selection for the NFCDetailOutputPair type, whose two scalar fields are listed
 * in a static metadata table. Each field has a With method and an Except method. The With method
 * adds the field with an optional alias and optional include and skip directives. The Except
 * method removes the field by name. Both hand the work to the generic base and return this builder
 * type, so calls can be chained.
 */
using System.Collections.Generic;
using System.Net.Http;


namespace Infrastructure.Common.Interfaces.WFM
{
    public class NfcDetailOutputPairQueryBuilder : GraphQlQueryBuilder<NfcDetailOutputPairQueryBuilder>
    {
        protected override string TypeName => "NFCDetailOutputPair";

        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;

        /// <summary>
        /// Neither entry sets IsComplex, so both are plain scalar metadata, and AllFields exposes
        /// this one array in this order.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata{Name = "NFC_Status"},
            new FieldMetadata{Name = "NFC_Code"},
        };

        public NfcDetailOutputPairQueryBuilder WithNfcStatus(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("NFC_Status", alias, new GraphQlDirective[] { include, skip });
        }

        public NfcDetailOutputPairQueryBuilder ExceptNfcStatus()
        {
            return ExceptField("NFC_Status");
        }

        public NfcDetailOutputPairQueryBuilder WithNfcCode(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("NFC_Code", alias, new GraphQlDirective[] { include, skip });
        }

        public NfcDetailOutputPairQueryBuilder ExceptNfcCode()
        {
            return ExceptField("NFC_Code");
        }

    }
}
