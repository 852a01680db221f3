/*
 * Builds the GraphQL selection set for OkButtonType, which has three scalar fields. Each With
 * method adds one field by its schema name, with an optional alias and include or skip directives.
 * Each Except method removes a field by that same name. Every method returns the builder type, so
 * calls can be chained. AllFields exposes the static field list for all-fields selection.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

/// <summary>
/// Builder for OkButtonType. It has the same three fields as OffLineType.
/// </summary>
public class OkButtonTypeQueryBuilder : GraphQlQueryBuilder<OkButtonTypeQueryBuilder>
{
    /// <summary>
    /// The type name must match the schema exactly.
    /// </summary>
    protected override string TypeName
    {
        get { return "OkButtonType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        // The list is static and read-only, so every instance shares it and no builder holds a
        // field list of its own.
        get { return AllFieldMetadata; }
    }

    public OkButtonTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The directive array always has two slots, include first and skip second, and either may
        // be null when the caller leaves it out.
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public OkButtonTypeQueryBuilder ExceptTimer()
    {
        // ExceptField gets only the name string, so it must be spelled exactly as in WithTimer and
        // the metadata list.
        return ExceptField("timer");
    }

    public OkButtonTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public OkButtonTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public OkButtonTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // isSelected is camel case, unlike number_of_repetitive_alarms, so copy the string
        // exactly.
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public OkButtonTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    public OkButtonTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// Three scalar fields. Keep this list in step with the methods above.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
