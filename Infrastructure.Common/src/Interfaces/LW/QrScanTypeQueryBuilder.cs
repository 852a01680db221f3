/*
 * Builds GraphQL selection sets for QRScanType, which has four scalar fields and the object field
 * values. Scalar With methods hand a name, an optional alias and an include/skip pair to
 * WithScalarField. WithValues hands a caller-built QrDetailOutPairQueryBuilder to WithObjectField
 * to describe the nested selection. Except methods remove a field by name through ExceptField, and
 * all of them return the base result typed as this builder.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class QrScanTypeQueryBuilder : GraphQlQueryBuilder<QrScanTypeQueryBuilder>
{
    protected override string TypeName
    {
        get { return "QRScanType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    public QrScanTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public QrScanTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    /// <summary>
    /// The caller must build the QrDetailOutPairQueryBuilder first, choosing which QR detail fields
    /// to fetch, and then pass it here together with any alias or directives for values.
    /// </summary>
    public QrScanTypeQueryBuilder WithValues(QrDetailOutPairQueryBuilder qrDetailOutPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithObjectField("values", alias, qrDetailOutPairQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public QrScanTypeQueryBuilder ExceptValues()
    {
        return ExceptField("values");
    }

    public QrScanTypeQueryBuilder WithAttempts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("attempts", alias, new GraphQlDirective[] { include, skip });
    }

    public QrScanTypeQueryBuilder ExceptAttempts()
    {
        return ExceptField("attempts");
    }

    public QrScanTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public QrScanTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public QrScanTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public QrScanTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Passes null for both base constructor arguments.
    /// </summary>
    public QrScanTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Only values is complex and is linked to QrDetailOutPairQueryBuilder, the same type
    /// WithValues takes. Keep the two consistent if either changes.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "values", IsComplex = true, QueryBuilderType = typeof(QrDetailOutPairQueryBuilder) },
      new FieldMetadata { Name = "attempts" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
