/*
 * Builds GraphQL selection sets for NFCScanType: four scalar fields plus the object field values.
 * Scalar With methods send a name, an optional alias and an include/skip pair to WithScalarField.
 * WithValues sends a caller-built NfcDetailOutputPairQueryBuilder to WithObjectField, so the
 * subfields of each values entry come from that builder. Except methods call ExceptField with the
 * name, and every method returns the base result typed as this builder.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class NfcScanTypeQueryBuilder : GraphQlQueryBuilder<NfcScanTypeQueryBuilder>
{
    protected override string TypeName
    {
        // Literal type name with the schema's NFC capitalisation.
        get { return "NFCScanType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    public NfcScanTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public NfcScanTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    /// <summary>
    /// The nested builder describes which NFCDetailOutputPair fields to request under values; the
    /// alias and directives apply to the values field itself.
    /// </summary>
    public NfcScanTypeQueryBuilder WithValues(NfcDetailOutputPairQueryBuilder nfcDetailOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithObjectField("values", alias, nfcDetailOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public NfcScanTypeQueryBuilder ExceptValues()
    {
        return ExceptField("values");
    }

    public NfcScanTypeQueryBuilder WithAttempts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("attempts", alias, new GraphQlDirective[] { include, skip });
    }

    public NfcScanTypeQueryBuilder ExceptAttempts()
    {
        return ExceptField("attempts");
    }

    public NfcScanTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public NfcScanTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public NfcScanTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public NfcScanTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Base constructor receives null, null.
    /// </summary>
    public NfcScanTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// values is flagged IsComplex and points at NfcDetailOutputPairQueryBuilder, the same type
    /// WithValues takes; every other entry is a plain scalar name.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "values", IsComplex = true, QueryBuilderType = typeof(NfcDetailOutputPairQueryBuilder) },
      new FieldMetadata { Name = "attempts" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
