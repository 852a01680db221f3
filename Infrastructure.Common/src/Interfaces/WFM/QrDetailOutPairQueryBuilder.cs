/*
 * Builds GraphQL selections for the QRDetailOutPair type, listing its three scalar fields in a
 * static metadata table. For each field, a With method adds it by its schema name with an optional
 * alias and include or skip directives. A matching Except method drops it by the same name. Every
 * method returns the builder type, so a query is composed as one chain of calls.
 */
using System.Collections.Generic;
using System.Net.Http;


namespace Infrastructure.Common.Interfaces.WFM
{
    public class QrDetailOutPairQueryBuilder : GraphQlQueryBuilder<QrDetailOutPairQueryBuilder>
    {
        protected override string TypeName => "QRDetailOutPair";

        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;

        /// <summary>
        /// The schema name QR_type keeps its lowercase t, unlike QR_Status and QR_Code. The strings
        /// in WithQrType and ExceptQrType repeat it exactly.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata{Name = "QR_type"},
            new FieldMetadata{Name = "QR_Status"},
            new FieldMetadata{Name = "QR_Code"},
        };

        public QrDetailOutPairQueryBuilder WithQrType(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("QR_type", alias, new GraphQlDirective[] { include, skip });
        }

        public QrDetailOutPairQueryBuilder ExceptQrType()
        {
            return ExceptField("QR_type");
        }

        public QrDetailOutPairQueryBuilder WithQrStatus(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("QR_Status", alias, new GraphQlDirective[] { include, skip });
        }

        public QrDetailOutPairQueryBuilder ExceptQrStatus()
        {
            return ExceptField("QR_Status");
        }

        public QrDetailOutPairQueryBuilder WithQrCode(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("QR_Code", alias, new GraphQlDirective[] { include, skip });
        }

        public QrDetailOutPairQueryBuilder ExceptQrCode()
        {
            return ExceptField("QR_Code");
        }

    }
}
