/*
 * Builds GraphQL selection sets for the NoPTT_IMType schema type, which has four scalar fields.
 * Each With method forwards a field name, an optional alias and an include/skip pair to
 * WithScalarField. Each Except method forwards the name to ExceptField. Both return the base
 * result typed as this builder for chaining, and AllFields exposes the matching static metadata.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW {
using System.Collections.Generic;

public class NoPttImTypeQueryBuilder : GraphQlQueryBuilder<NoPttImTypeQueryBuilder>
{
    protected override string TypeName
    {
        // The schema spelling NoPTT_IMType, with its underscore and capitals, differs from the
        // class name and is passed as written.
        get { return "NoPTT_IMType"; }
    }

    public override IReadOnlyList<FieldMetadata> AllFields
    {
        get { return AllFieldMetadata; }
    }

    public NoPttImTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("timer", alias, new GraphQlDirective[] { include, skip });
    }

    public NoPttImTypeQueryBuilder ExceptTimer()
    {
        return ExceptField("timer");
    }

    /// <summary>
    /// Schema field min_ptt_burst_length; PTT appears lower-case here even though the type name
    /// capitalises it.
    /// </summary>
    public NoPttImTypeQueryBuilder WithMinPttBurstLength(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("min_ptt_burst_length", alias, new GraphQlDirective[] { include, skip });
    }

    public NoPttImTypeQueryBuilder ExceptMinPttBurstLength()
    {
        return ExceptField("min_ptt_burst_length");
    }

    public NoPttImTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[] { include, skip });
    }

    public NoPttImTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
    {
        return ExceptField("number_of_repetitive_alarms");
    }

    public NoPttImTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField("isSelected", alias, new GraphQlDirective[] { include, skip });
    }

    public NoPttImTypeQueryBuilder ExceptIsSelected()
    {
        return ExceptField("isSelected");
    }

    /// <summary>
    /// Both base constructor arguments are null.
    /// </summary>
    public NoPttImTypeQueryBuilder() : base(null, null)
    {
    }

    /// <summary>
    /// One static array for all instances, holding the same four names the methods forward.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = new[]
    {
      new FieldMetadata { Name = "timer" },
      new FieldMetadata { Name = "min_ptt_burst_length" },
      new FieldMetadata { Name = "number_of_repetitive_alarms" },
      new FieldMetadata { Name = "isSelected" }
    };
  }
 }
