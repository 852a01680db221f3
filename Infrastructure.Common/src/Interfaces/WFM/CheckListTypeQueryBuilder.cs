/*
 * Builds the field selection for a GraphQL query on the CheckListType type by chaining calls on
 * one builder object. Each With method passes a schema field name, an optional alias and a
 * two-slot directive array to the generic base. Each Except method passes only the name to
 * ExceptField, and every method returns a CheckListTypeQueryBuilder so calls can be chained. Five
 * fields nest another builder: questions, createdUser, updatedUser, deletedUser and
 * OrderedQuestions. For these, the caller configures the inner builder first and then hands it in.
 * The static metadata table lists the same nineteen fields, in the same order as the method pairs.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    
/// <summary>
/// Passing its own type as the generic argument lets base helpers such as WithScalarField and
/// ExceptField return CheckListTypeQueryBuilder, which is why each method can return their result
/// without a cast.
/// </summary>
public class CheckListTypeQueryBuilder : GraphQlQueryBuilder<CheckListTypeQueryBuilder>
{
    /// <summary>
    /// A literal string handed to the base, separate from the class name, so renaming the class
    /// leaves the queried type name unchanged and this string alone must match the schema.
    /// </summary>
    protected override string TypeName => "CheckListType";

    /// <summary>
    /// Every instance returns the same static array here, seen through a read-only interface.
    /// </summary>
    public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

    public CheckListTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The directive array always has two slots, include first and skip second; leaving either
        // argument out puts null in its slot rather than shrinking the array, and a null alias is
        // passed through as is.
        return WithScalarField(@"_id", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptId()
    {
        // Takes only the field name, so no alias or directive applies to an exclusion.
        return ExceptField(@"_id");
    }
    
    public CheckListTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"name", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptName()
    {
        return ExceptField(@"name");
    }
    
    public CheckListTypeQueryBuilder WithQuestionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"question_id", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptQuestionId()
    {
        return ExceptField(@"question_id");
    }
    
    public CheckListTypeQueryBuilder WithQuestions(QuestionTypeQueryBuilder questionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // WithObjectField receives the builder object itself, so the nested selection is whatever
        // the caller added to questionTypeQueryBuilder before this call.
        return WithObjectField(@"questions", alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptQuestions()
    {
        return ExceptField(@"questions");
    }
    
    public CheckListTypeQueryBuilder WithOrder(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"order", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptOrder()
    {
        return ExceptField(@"order");
    }
    
    public CheckListTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"createdAt", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptCreatedAt()
    {
        return ExceptField(@"createdAt");
    }
    
    public CheckListTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"updatedAt", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptUpdatedAt()
    {
        return ExceptField(@"updatedAt");
    }
    
    public CheckListTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"deletedAt", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptDeletedAt()
    {
        return ExceptField(@"deletedAt");
    }
    
    public CheckListTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"org_id", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptOrgId()
    {
        return ExceptField(@"org_id");
    }
    
    public CheckListTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // createdBy and createdUser are separate schema fields: this scalar one is selected on its
        // own, and the nested user comes only through WithCreatedUser.
        return WithScalarField(@"createdBy", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptCreatedBy()
    {
        return ExceptField(@"createdBy");
    }
    
    public CheckListTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The same WfmUserTypeQueryBuilder class serves createdUser, updatedUser and deletedUser,
        // each call taking its own instance with its own field choice.
        return WithObjectField(@"createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptCreatedUser()
    {
        return ExceptField(@"createdUser");
    }
    
    public CheckListTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"updatedBy", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptUpdatedBy()
    {
        return ExceptField(@"updatedBy");
    }
    
    public CheckListTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithObjectField(@"updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptUpdatedUser()
    {
        return ExceptField(@"updatedUser");
    }
    
    public CheckListTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"deletedBy", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptDeletedBy()
    {
        return ExceptField(@"deletedBy");
    }
    
    public CheckListTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithObjectField(@"deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptDeletedUser()
    {
        return ExceptField(@"deletedUser");
    }
    
    public CheckListTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"isDeleted", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptIsDeleted()
    {
        return ExceptField(@"isDeleted");
    }
    
    public CheckListTypeQueryBuilder WithTags(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"tags", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptTags()
    {
        return ExceptField(@"tags");
    }
    
    public CheckListTypeQueryBuilder WithOrderedQuestionIds(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The schema name keeps its capital O and underscore although the method name is
        // PascalCase, and the string must match the schema exactly, so only the literal matters to
        // the query.
        return WithScalarField(@"OrderedQuestion_ids", alias, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptOrderedQuestionIds()
    {
        return ExceptField(@"OrderedQuestion_ids");
    }
    
    public CheckListTypeQueryBuilder WithOrderedQuestions(OrderedQuestionTypeQueryBuilder orderedQuestionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithObjectField(@"OrderedQuestions", alias, orderedQuestionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
    }

    public CheckListTypeQueryBuilder ExceptOrderedQuestions()
    {
        return ExceptField(@"OrderedQuestions");
    }
    
    /// <summary>
    /// Static, so every builder instance shares it; readonly fixes only the array reference, not
    /// its slots. QueryBuilderType is set on just the five entries whose With methods take a nested
    /// builder. IsComplex is set on those five and also on _id, question_id, tags and
    /// OrderedQuestion_ids, whose With methods use WithScalarField.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = 
    {
        new FieldMetadata{ Name = @"_id", IsComplex = true },
        new FieldMetadata{ Name = @"name" },
        new FieldMetadata{ Name = @"question_id", IsComplex = true },
        new FieldMetadata{ Name = @"questions", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
        new FieldMetadata{ Name = @"order" },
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
        new FieldMetadata{ Name = @"OrderedQuestion_ids", IsComplex = true },
        new FieldMetadata{ Name = @"OrderedQuestions", IsComplex = true, QueryBuilderType = typeof(OrderedQuestionTypeQueryBuilder) },
    };

    /// <summary>
    /// Takes no arguments of its own and forwards null for both base constructor parameters, so
    /// fields are added only through the With methods afterwards.
    /// </summary>
    public CheckListTypeQueryBuilder() : base(null, null)
    {}
}

}
