/*
 * Describes the fields of the EventActionType GraphQL type for a fluent query builder. Each field
 * gets a With method that adds it, optionally with an alias and include/skip directives, and an
 * Except method that drops it, and all of them delegate to the generic base class. The static
 * metadata table lists the same five fields and marks the one that nests another builder.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
  public class EventActionTypeQueryBuilder : GraphQlQueryBuilder<EventActionTypeQueryBuilder>
  {
    /// <summary>
    /// Overrides the base class's type name with the GraphQL type this builder describes.
    /// </summary>
    protected override string TypeName => "EventActionType";
    /// <summary>
    /// Returns the static table, so every instance reports the same field list.
    /// </summary>
    public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

    /// <summary>
    /// Both directive slots always go into the array, so an unset include or skip reaches the base
    /// as a null element. The builder return type lets calls chain, as in new
    /// EventActionTypeQueryBuilder().WithSosId().WithOrgId().
    /// </summary>
    public EventActionTypeQueryBuilder WithSosId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
      return WithScalarField("sos_id", alias, new GraphQlDirective[] { include, skip });
    }

    /// <summary>
    /// Removes the field by the same sos_id string that WithSosId adds, so keep the two strings in
    /// step.
    /// </summary>
    public EventActionTypeQueryBuilder ExceptSosId()
    {
      return ExceptField("sos_id");
    }

    public EventActionTypeQueryBuilder WithEnumType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
      return WithScalarField("EnumType", alias, new GraphQlDirective[] { include, skip });
    }

    public EventActionTypeQueryBuilder ExceptEnumType()
    {
      return ExceptField("EnumType");
    }

    /// <summary>
    /// Unlike the scalar fields, action is an object field, so the caller passes the nested
    /// ActionsTypeQueryBuilder that selects its sub-fields. This matches the IsComplex entry for
    /// action in the metadata.
    /// </summary>
    public EventActionTypeQueryBuilder WithAction(ActionsTypeQueryBuilder actionsTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
      return WithObjectField("action", alias, actionsTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public EventActionTypeQueryBuilder ExceptAction()
    {
      return ExceptField("action");
    }

    public EventActionTypeQueryBuilder WithInitiator(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
      return WithScalarField("initiator", alias, new GraphQlDirective[] { include, skip });
    }

    public EventActionTypeQueryBuilder ExceptInitiator()
    {
      return ExceptField("initiator");
    }

    public EventActionTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
      return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
    }

    public EventActionTypeQueryBuilder ExceptOrgId()
    {
      return ExceptField("org_id");
    }
    
    public EventActionTypeQueryBuilder() : base(null, null)
    {
    }
  
    /// <summary>
    /// Entries use the same names as the With/Except methods. Only action is flagged complex and
    /// tied to its builder type.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata =
    {
      new FieldMetadata
      {
        Name = "sos_id"
      },
      new FieldMetadata
      {
        Name = "EnumType"
      },
      new FieldMetadata
      {
        Name = "action",
        IsComplex = true,
        QueryBuilderType = typeof(ActionsTypeQueryBuilder)
      },
      new FieldMetadata
      {
        Name = "initiator"
      },
      new FieldMetadata
      {
        Name = "org_id"
      }
    };
  }
}
