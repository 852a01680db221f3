/*
 * Builds GraphQL selection sets for FingerPrintScanType, mixing four scalar fields with one object
 * field, values. Scalar With methods forward a field name, an optional alias and an include/skip
 * pair to WithScalarField. WithValues instead forwards a caller-built
 * FingerPrintDetailOutputPairQueryBuilder to WithObjectField, so the nested selection is described
 * by that second builder. Except methods hand the field name to ExceptField, and every method
 * returns the base result typed as this builder for chaining.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class FingerPrintScanTypeQueryBuilder : GraphQlQueryBuilder<FingerPrintScanTypeQueryBuilder>
{
    protected override string TypeName
    {
        get { return "FingerPrintScanType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    /// <summary>
    /// Like every With method here, this wraps include and skip in a two-element array whose
    /// entries stay null when not given.
    /// </summary>
    public FingerPrintScanTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public FingerPrintScanTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    public FingerPrintScanTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public FingerPrintScanTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    /// <summary>
    /// values is an object field, so the caller passes a detail builder that already names the
    /// subfields to fetch; this is the only method in the class that goes through WithObjectField.
    /// </summary>
    public FingerPrintScanTypeQueryBuilder WithValues(FingerPrintDetailOutputPairQueryBuilder fingerPrintDetailOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithObjectField("values", alias, fingerPrintDetailOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public FingerPrintScanTypeQueryBuilder ExceptValues()
    {
        return ExceptField("values");
    }

    public FingerPrintScanTypeQueryBuilder WithAttempts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("attempts", alias, new GraphQlDirective[] { include, skip });
    }

    public FingerPrintScanTypeQueryBuilder ExceptAttempts()
    {
        return ExceptField("attempts");
    }

    public FingerPrintScanTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public FingerPrintScanTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Both base constructor arguments are null; no state is kept in this class beyond the static
    /// metadata.
    /// </summary>
    public FingerPrintScanTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Only values carries IsComplex, and its QueryBuilderType is the same builder class that
    /// WithValues accepts. When changing one, change the other so the metadata and the method stay
    /// consistent.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "values", IsComplex = true, QueryBuilderType = typeof(FingerPrintDetailOutputPairQueryBuilder) },
      new FieldMetadata { Name = "attempts" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
