/*
 * Builds the nested selection for NFCDetailOutputPair, which has two scalar fields, NFC_Status and
 * NFC_Code. It is the builder that NfcScanTypeQueryBuilder.WithValues takes for its values field.
 * With and Except methods forward the exact upper-case-prefixed schema names to the base and
 * return the result for chaining.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class NfcDetailOutputPairQueryBuilder : GraphQlQueryBuilder<NfcDetailOutputPairQueryBuilder>
{
    /// <summary>
    /// The schema type name is spelled NFCDetailOutputPair, unlike the class name's Nfc casing.
    /// </summary>
    protected override string TypeName
    {
        get { return "NFCDetailOutputPair"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    public NfcDetailOutputPairQueryBuilder WithNfcStatus(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("NFC_Status", alias, new GraphQlDirective[] { include, skip });
    }

    public NfcDetailOutputPairQueryBuilder ExceptNfcStatus()
    {
        return ExceptField("NFC_Status");
    }

    public NfcDetailOutputPairQueryBuilder WithNfcCode(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("NFC_Code", alias, new GraphQlDirective[] { include, skip });
    }

    public NfcDetailOutputPairQueryBuilder ExceptNfcCode()
    {
        return ExceptField("NFC_Code");
    }

    /// <summary>
    /// Passes null for both base constructor arguments.
    /// </summary>
    public NfcDetailOutputPairQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Names keep the schema's NFC_ prefix and mixed casing exactly as used by the methods above.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "NFC_Status" },
      new FieldMetadata { Name = "NFC_Code" }
    };
  }
 }
