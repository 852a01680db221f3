/*
 * Builds the nested selection for QRDetailOutPair, the element builder that
 * QrScanTypeQueryBuilder.WithValues accepts. Its three scalar fields are requested through With
 * methods, which forward a schema name, an optional alias and an include/skip pair to
 * WithScalarField. Except methods drop a field by name through ExceptField, and both return the
 * builder result for chaining.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class QrDetailOutPairQueryBuilder : GraphQlQueryBuilder<QrDetailOutPairQueryBuilder>
{
    protected override string TypeName
    {
        // Schema spelling QRDetailOutPair uses upper-case QR, unlike the class name.
        get { return "QRDetailOutPair"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    /// <summary>
    /// The schema name is QR_type with a lower-case t, while the other two fields capitalise Status
    /// and Code; the casing must be kept as written.
    /// </summary>
    public QrDetailOutPairQueryBuilder WithQrType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("QR_type", alias, new GraphQlDirective[] { include, skip });
    }

    public QrDetailOutPairQueryBuilder ExceptQrType()
    {
        return ExceptField("QR_type");
    }

    public QrDetailOutPairQueryBuilder WithQrStatus(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("QR_Status", alias, new GraphQlDirective[] { include, skip });
    }

    public QrDetailOutPairQueryBuilder ExceptQrStatus()
    {
        return ExceptField("QR_Status");
    }

    public QrDetailOutPairQueryBuilder WithQrCode(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("QR_Code", alias, new GraphQlDirective[] { include, skip });
    }

    public QrDetailOutPairQueryBuilder ExceptQrCode()
    {
        return ExceptField("QR_Code");
    }

    /// <summary>
    /// Base constructor is given null for both arguments.
    /// </summary>
    public QrDetailOutPairQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Mirrors the three strings used above, including the mixed casing of QR_type.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "QR_type" },
      new FieldMetadata { Name = "QR_Status" },
      new FieldMetadata { Name = "QR_Code" }
    };
  }
 }
