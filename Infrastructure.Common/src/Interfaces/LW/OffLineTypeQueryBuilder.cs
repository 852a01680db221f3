/*
 * Builds GraphQL selection sets for OffLineType, the smallest of these scalar-only types with
 * three fields. With methods pass a name, an optional alias and a two-slot include/skip array to
 * WithScalarField. Except methods pass the name to ExceptField, and each returns the base result
 * as this builder.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class OffLineTypeQueryBuilder : GraphQlQueryBuilder<OffLineTypeQueryBuilder>
{
    protected override string TypeName
    {
        get { return "OffLineType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    /// <summary>
    /// The directive array always has length two; a missing include or skip is a null entry.
    /// </summary>
    public OffLineTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public OffLineTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    public OffLineTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public OffLineTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public OffLineTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public OffLineTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Passes null, null to the base.
    /// </summary>
    public OffLineTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Exactly the three field names used by the methods above, shared statically by every
    /// instance.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
