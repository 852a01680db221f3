/*
 * Builds GraphQL selection sets for the BatteryHighTemperatureType schema type, whose five fields
 * are all scalars. Each With method passes a field name, an optional alias and an include/skip
 * directive pair to the generic base's WithScalarField. Each Except method passes the same name to
 * ExceptField. Both kinds return the base call's result typed as this builder, so calls can be
 * chained. AllFields exposes one static metadata array shared by every instance, listing the same
 * five names the methods use.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class BatteryHighTemperatureTypeQueryBuilder : GraphQlQueryBuilder<BatteryHighTemperatureTypeQueryBuilder>
{
    /// <summary>
    /// Fixed schema type name supplied to the base through this override; it is a literal, so a
    /// rename on the server side needs a matching edit here.
    /// </summary>
    protected override string TypeName
    {
        get { return "BatteryHighTemperatureType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    /// <summary>
    /// The directive array always has two slots, include first and skip second, and either slot may
    /// be null when the caller omits it.
    /// </summary>
    public BatteryHighTemperatureTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public BatteryHighTemperatureTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    public BatteryHighTemperatureTypeQueryBuilder WithCelsius(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("celsius", alias, new GraphQlDirective[] { include, skip });
    }

    public BatteryHighTemperatureTypeQueryBuilder ExceptCelsius()
    {
        return ExceptField("celsius");
    }

    public BatteryHighTemperatureTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public BatteryHighTemperatureTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public BatteryHighTemperatureTypeQueryBuilder WithIgnoreIfCharging(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("ignore_if_charging", alias, new GraphQlDirective[] { include, skip });
    }

    public BatteryHighTemperatureTypeQueryBuilder ExceptIgnoreIfCharging()
    {
        return ExceptField("ignore_if_charging");
    }

    public BatteryHighTemperatureTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public BatteryHighTemperatureTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Passes null for both base constructor arguments; the class itself holds no per-instance
    /// fields.
    /// </summary>
    public BatteryHighTemperatureTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Names are spelled as the schema spells them (snake_case plus isSelected), not as the C#
    /// method names. Any field added here needs a With/Except pair that uses the identical string.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "celsius" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "ignore_if_charging" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
