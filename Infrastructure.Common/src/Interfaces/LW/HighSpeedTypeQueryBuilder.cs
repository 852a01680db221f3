/*
 * Builds GraphQL selection sets for HighSpeedType, a type with six scalar fields. For each field
 * there is a With method and an Except method. The With method forwards the schema field name, an
 * optional alias and a two-slot include/skip directive array to the base's WithScalarField. The
 * Except method forwards the same name to ExceptField. Results come back typed as this builder so
 * calls chain, and AllFields returns a single static array describing the same six fields.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class HighSpeedTypeQueryBuilder : GraphQlQueryBuilder<HighSpeedTypeQueryBuilder>
{
    /// <summary>
    /// Literal schema type name that the base obtains from this override.
    /// </summary>
    protected override string TypeName
    {
        get { return "HighSpeedType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    public HighSpeedTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public HighSpeedTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    /// <summary>
    /// The schema name sensitivity matches the method suffix, but most other fields here use
    /// snake_case strings (high_speed, number_of_repetitive_alarms), so copy names from the
    /// metadata rather than deriving them from method names.
    /// </summary>
    public HighSpeedTypeQueryBuilder WithSensitivity(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("sensitivity", alias, new GraphQlDirective[] { include, skip });
    }

    public HighSpeedTypeQueryBuilder ExceptSensitivity()
    {
        return ExceptField("sensitivity");
    }

    /// <summary>
    /// Forwards high_speed; the C# name HighSpeed is only the PascalCase form of it.
    /// </summary>
    public HighSpeedTypeQueryBuilder WithHighSpeed(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("high_speed", alias, new GraphQlDirective[] { include, skip });
    }

    public HighSpeedTypeQueryBuilder ExceptHighSpeed()
    {
        return ExceptField("high_speed");
    }

    public HighSpeedTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public HighSpeedTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public HighSpeedTypeQueryBuilder WithIgnoreIfCharging(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("ignore_if_charging", alias, new GraphQlDirective[] { include, skip });
    }

    public HighSpeedTypeQueryBuilder ExceptIgnoreIfCharging()
    {
        return ExceptField("ignore_if_charging");
    }

    public HighSpeedTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public HighSpeedTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Passes null, null to the base constructor; the builder carries nothing of its own per
    /// instance.
    /// </summary>
    public HighSpeedTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Static and readonly, so every HighSpeedTypeQueryBuilder shares this one array. Its six names
    /// match, one for one, the strings used by the With/Except pairs above.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "sensitivity" },
      new FieldMetadata { Name = "high_speed" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "ignore_if_charging" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
