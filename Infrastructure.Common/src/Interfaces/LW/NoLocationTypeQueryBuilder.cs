/*
 * Builds GraphQL selection sets for NoLocationType, a type with six scalar fields. Each field has
 * a With method and an Except method. The With method sends the field's schema name, an optional
 * alias and a two-slot include/skip array to WithScalarField. The Except method sends only the
 * name to ExceptField. Both return the base result typed as this builder, so they chain. AllFields
 * returns a static array naming the same six fields, shared across instances.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class NoLocationTypeQueryBuilder : GraphQlQueryBuilder<NoLocationTypeQueryBuilder>
{
    protected override string TypeName
    {
        get { return "NoLocationType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    /// <summary>
    /// Unset include or skip values stay as null slots in the two-element directive array.
    /// </summary>
    public NoLocationTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public NoLocationTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    public NoLocationTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public NoLocationTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public NoLocationTypeQueryBuilder WithIgnoreIfCharging(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("ignore_if_charging", alias, new GraphQlDirective[] { include, skip });
    }

    public NoLocationTypeQueryBuilder ExceptIgnoreIfCharging()
    {
        return ExceptField("ignore_if_charging");
    }

    /// <summary>
    /// Forwards the schema name no_gps; the C# suffix NoGps is only its PascalCase form.
    /// </summary>
    public NoLocationTypeQueryBuilder WithNoGps(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("no_gps", alias, new GraphQlDirective[] { include, skip });
    }

    public NoLocationTypeQueryBuilder ExceptNoGps()
    {
        return ExceptField("no_gps");
    }

    /// <summary>
    /// The schema name here is the long no_wifi_cellular_location, so With and Except must both use
    /// this exact string.
    /// </summary>
    public NoLocationTypeQueryBuilder WithNoWifiCellularLocation(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("no_wifi_cellular_location", alias, new GraphQlDirective[] { include, skip });
    }

    public NoLocationTypeQueryBuilder ExceptNoWifiCellularLocation()
    {
        return ExceptField("no_wifi_cellular_location");
    }

    public NoLocationTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public NoLocationTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Calls the base constructor with two nulls; there is no per-instance state here.
    /// </summary>
    public NoLocationTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Order follows the With/Except pairs above, and each of the six names appears in one such
    /// pair.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "ignore_if_charging" },
      new FieldMetadata { Name = "no_gps" },
      new FieldMetadata { Name = "no_wifi_cellular_location" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
