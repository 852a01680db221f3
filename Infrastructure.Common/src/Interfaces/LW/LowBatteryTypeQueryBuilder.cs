/*
 * Builds GraphQL selection sets for LowBatteryType, whose five fields are scalars. With methods
 * pass a schema field name, an optional alias and an include/skip pair to WithScalarField. Except
 * methods pass the name to ExceptField. Each returns the base call's result as this builder type
 * for chaining. The static AllFieldMetadata array, exposed through AllFields, lists the same field
 * names in the same order as the methods.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class LowBatteryTypeQueryBuilder : GraphQlQueryBuilder<LowBatteryTypeQueryBuilder>
{
    protected override string TypeName
    {
        get { return "LowBatteryType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    /// <summary>
    /// include and skip are packed into a fresh two-element array on every call; unspecified
    /// directives remain null entries.
    /// </summary>
    public LowBatteryTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public LowBatteryTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    /// <summary>
    /// Schema field low_percentage; the string is passed unchanged, so its underscore spelling must
    /// be kept.
    /// </summary>
    public LowBatteryTypeQueryBuilder WithLowPercentage(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("low_percentage", alias, new GraphQlDirective[] { include, skip });
    }

    public LowBatteryTypeQueryBuilder ExceptLowPercentage()
    {
        return ExceptField("low_percentage");
    }

    public LowBatteryTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public LowBatteryTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public LowBatteryTypeQueryBuilder WithIgnoreIfCharging(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("ignore_if_charging", alias, new GraphQlDirective[] { include, skip });
    }

    public LowBatteryTypeQueryBuilder ExceptIgnoreIfCharging()
    {
        return ExceptField("ignore_if_charging");
    }

    public LowBatteryTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public LowBatteryTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Both base constructor arguments are null.
    /// </summary>
    public LowBatteryTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Shared by all instances; add a FieldMetadata entry together with any new With/Except pair so
    /// AllFields and the methods name the same fields.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "low_percentage" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "ignore_if_charging" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
