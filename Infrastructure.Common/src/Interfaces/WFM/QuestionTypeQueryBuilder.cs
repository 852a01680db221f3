/*
 * Builds GraphQL field selections for the QuestionType schema type through one pair of methods per
 * field: a With method forwards the schema field name, an optional alias and the include/skip
 * directives to the generic base, and an Except method forwards the same name to ExceptField. Each
 * method returns the base call's result typed as QuestionTypeQueryBuilder, so calls chain, for
 * example new QuestionTypeQueryBuilder().WithId().WithQuestion(). The three audit-user fields take
 * a WfmUserTypeQueryBuilder that supplies their nested selection. A static metadata table lists
 * the same eighteen field names and marks which fields are complex.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    
/// <summary>
/// Fluent selection builder for QuestionType. It is used both on its own and as the nested
/// selection under a checklist's "questions" field.
/// </summary>
public class QuestionTypeQueryBuilder : GraphQlQueryBuilder<QuestionTypeQueryBuilder>
{
    /// <summary>
    /// Must equal the schema type name "QuestionType"; other builders refer to this type through
    /// their nested fields.
    /// </summary>
    protected override string TypeName => "QuestionType";

    /// <summary>
    /// Returns the shared static table, so every QuestionTypeQueryBuilder reports the same field
    /// list.
    /// </summary>
    public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

    /// <summary>
    /// The alias defaults to null; a caller can pass one to return the field under a different
    /// response key, which lets the same field be requested more than once.
    /// </summary>
    public QuestionTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The directive array always has two slots, include first and skip second. Either slot may
        // be null when the caller omits it, but the array itself is never null.
        return WithScalarField(@"_id", alias, new GraphQlDirective[] { include, skip });
    }

    /// <summary>
    /// Takes no alias or directives because only the field name is passed on. The string must match
    /// the one WithId uses.
    /// </summary>
    public QuestionTypeQueryBuilder ExceptId()
    {
        return ExceptField(@"_id");
    }
    
    /// <summary>
    /// Both "question" and "questionsType" are scalar fields of this type. They differ only by
    /// suffix, so the two method pairs are easy to confuse.
    /// </summary>
    public QuestionTypeQueryBuilder WithQuestion(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"question", alias, new GraphQlDirective[] { include, skip });
    }

    /// <summary>
    /// Mirrors WithQuestion and uses the identical name string.
    /// </summary>
    public QuestionTypeQueryBuilder ExceptQuestion()
    {
        return ExceptField(@"question");
    }
    
    /// <summary>
    /// Follows the same scalar pattern as WithId. Only the field-name string differs.
    /// </summary>
    public QuestionTypeQueryBuilder WithIsRequired(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The schema uses snake_case here ("is_required") but camelCase for "questionsType"; each
        // string has to follow the schema field exactly.
        return WithScalarField(@"is_required", alias, new GraphQlDirective[] { include, skip });
    }

    /// <summary>
    /// Must use "is_required" with the underscore, matching WithIsRequired and the metadata table,
    /// not a camelCase form.
    /// </summary>
    public QuestionTypeQueryBuilder ExceptIsRequired()
    {
        return ExceptField(@"is_required");
    }
    
    /// <summary>
    /// Selected as a scalar, so no nested builder is accepted even though the field may hold a type
    /// or category value.
    /// </summary>
    public QuestionTypeQueryBuilder WithQuestionsType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"questionsType", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptQuestionsType()
    {
        return ExceptField(@"questionsType");
    }
    
    /// <summary>
    /// The alias and directives behave exactly as in the other scalar methods.
    /// </summary>
    public QuestionTypeQueryBuilder WithOptions(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // options and expectedAns are marked IsComplex in the table yet selected with
        // WithScalarField, so they take no sub-builder and are requested as single fields.
        return WithScalarField(@"options", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptOptions()
    {
        return ExceptField(@"options");
    }
    
    /// <summary>
    /// Like options, this field is flagged complex in the table but has no sub-builder parameter.
    /// </summary>
    public QuestionTypeQueryBuilder WithExpectedAns(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"expectedAns", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptExpectedAns()
    {
        return ExceptField(@"expectedAns");
    }
    
    /// <summary>
    /// The three timestamp fields (createdAt, updatedAt, deletedAt) are independent scalars, so any
    /// subset can be selected.
    /// </summary>
    public QuestionTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"createdAt", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptCreatedAt()
    {
        return ExceptField(@"createdAt");
    }
    
    public QuestionTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"updatedAt", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptUpdatedAt()
    {
        return ExceptField(@"updatedAt");
    }
    
    /// <summary>
    /// The deletedAt field and the isDeleted field further down are separate schema fields.
    /// Requesting one does not bring in the other.
    /// </summary>
    public QuestionTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"deletedAt", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptDeletedAt()
    {
        return ExceptField(@"deletedAt");
    }
    
    /// <summary>
    /// The org_id field is snake_case like is_required. Its name string must keep the underscore in
    /// this method, in ExceptOrgId and in the table.
    /// </summary>
    public QuestionTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"org_id", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptOrgId()
    {
        return ExceptField(@"org_id");
    }
    
    /// <summary>
    /// The createdBy field is selected as a plain scalar, while createdUser below takes a nested
    /// builder. The two are distinct schema fields and can be selected together or separately.
    /// </summary>
    public QuestionTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"createdBy", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptCreatedBy()
    {
        return ExceptField(@"createdBy");
    }
    
    /// <summary>
    /// The same WfmUserTypeQueryBuilder type serves all three audit users, but each call needs its
    /// own instance when the selections differ.
    /// </summary>
    public QuestionTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The passed builder determines which user fields appear under createdUser. This class
        // adds nothing of its own to that nested selection.
        return WithObjectField(@"createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    /// <summary>
    /// Removing createdUser by name needs no builder argument, unlike the With method.
    /// </summary>
    public QuestionTypeQueryBuilder ExceptCreatedUser()
    {
        return ExceptField(@"createdUser");
    }
    
    /// <summary>
    /// The updatedBy/updatedUser pair repeats the createdBy/createdUser split: a scalar here and an
    /// object field below.
    /// </summary>
    public QuestionTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"updatedBy", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptUpdatedBy()
    {
        return ExceptField(@"updatedBy");
    }
    
    /// <summary>
    /// Same object-field pattern as WithCreatedUser, keyed by "updatedUser". The table records
    /// WfmUserTypeQueryBuilder as its builder type.
    /// </summary>
    public QuestionTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithObjectField(@"updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptUpdatedUser()
    {
        return ExceptField(@"updatedUser");
    }
    
    /// <summary>
    /// The deletedBy field is the scalar half of the deletion audit pair; deletedUser below is the
    /// object half.
    /// </summary>
    public QuestionTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"deletedBy", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptDeletedBy()
    {
        return ExceptField(@"deletedBy");
    }
    
    /// <summary>
    /// The last of the three object fields. Like the other two, it forwards the caller's
    /// WfmUserTypeQueryBuilder unchanged.
    /// </summary>
    public QuestionTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithObjectField(@"deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptDeletedUser()
    {
        return ExceptField(@"deletedUser");
    }
    
    /// <summary>
    /// The isDeleted field is a scalar selected independently of deletedAt and deletedBy.
    /// </summary>
    public QuestionTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"isDeleted", alias, new GraphQlDirective[] { include, skip });
    }

    public QuestionTypeQueryBuilder ExceptIsDeleted()
    {
        return ExceptField(@"isDeleted");
    }
    
    /// <summary>
    /// The tags field is a third field flagged IsComplex in the table yet selected with
    /// WithScalarField, alongside options and expectedAns.
    /// </summary>
    public QuestionTypeQueryBuilder WithTags(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"tags", alias, new GraphQlDirective[] { include, skip });
    }

    /// <summary>
    /// The final Except method. Its name string must stay identical to the one in WithTags and the
    /// last table entry, as with every other pair.
    /// </summary>
    public QuestionTypeQueryBuilder ExceptTags()
    {
        return ExceptField(@"tags");
    }
    
    /// <summary>
    /// Field order follows the schema listing. Names here must stay identical to the strings used
    /// in the methods above, or metadata-driven selection and the explicit methods drift apart.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = 
    {
        new FieldMetadata{ Name = @"_id" },
        new FieldMetadata{ Name = @"question" },
        new FieldMetadata{ Name = @"is_required" },
        new FieldMetadata{ Name = @"questionsType" },
        new FieldMetadata{ Name = @"options", IsComplex = true },
        new FieldMetadata{ Name = @"expectedAns", IsComplex = true },
        new FieldMetadata{ Name = @"createdAt" },
        new FieldMetadata{ Name = @"updatedAt" },
        new FieldMetadata{ Name = @"deletedAt" },
        new FieldMetadata{ Name = @"org_id" },
        new FieldMetadata{ Name = @"createdBy" },
        new FieldMetadata{ Name = @"createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
        new FieldMetadata{ Name = @"updatedBy" },
        new FieldMetadata{ Name = @"updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
        new FieldMetadata{ Name = @"deletedBy" },
        new FieldMetadata{ Name = @"deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
        new FieldMetadata{ Name = @"isDeleted" },
        new FieldMetadata{ Name = @"tags", IsComplex = true },
    };

    /// <summary>
    /// Starts with nothing selected; null base arguments mean no preset fields and no preset
    /// directives.
    /// </summary>
    public QuestionTypeQueryBuilder() : base(null, null)
    {}
}

}
