/*
 * Builds GraphQL selection sets for WrongPinType, a type with five scalar fields. Each With method
 * forwards the schema name, an optional alias and a two-slot include/skip directive array to
 * WithScalarField. Each Except method forwards only the name to ExceptField. Results return typed
 * as this builder so calls chain. AllFields exposes a static array listing the same five names.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class WrongPinTypeQueryBuilder : GraphQlQueryBuilder<WrongPinTypeQueryBuilder>
{
    protected override string TypeName
    {
        get { return "WrongPinType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    public WrongPinTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public WrongPinTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    public WrongPinTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public WrongPinTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    /// <summary>
    /// Requests the pin_code field; this builder only names the field in the selection, and the
    /// value is whatever the server returns.
    /// </summary>
    public WrongPinTypeQueryBuilder WithPinCode(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("pin_code", alias, new GraphQlDirective[] { include, skip });
    }

    public WrongPinTypeQueryBuilder ExceptPinCode()
    {
        return ExceptField("pin_code");
    }

    /// <summary>
    /// The attempts field uses the same name as in the scan builders, but it belongs to
    /// WrongPinType here.
    /// </summary>
    public WrongPinTypeQueryBuilder WithAttempts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("attempts", alias, new GraphQlDirective[] { include, skip });
    }

    public WrongPinTypeQueryBuilder ExceptAttempts()
    {
        return ExceptField("attempts");
    }

    public WrongPinTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public WrongPinTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Both base constructor arguments are null.
    /// </summary>
    public WrongPinTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Shared by all instances; its order matches the With/Except pairs, and each name must match
    /// one of them exactly.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "pin_code" },
      new FieldMetadata { Name = "attempts" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
