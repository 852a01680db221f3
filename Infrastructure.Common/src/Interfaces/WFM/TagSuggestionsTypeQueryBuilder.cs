/*
 * Builds a field selection over the GraphQL type TagSuggestionsType. Its fields are an id, a tags
 * value, an organisation id, created, updated and deleted timestamps, the ids behind those three
 * events, the matching user objects, and a deletion flag. Scalar fields go through
 * WithScalarField. createdUser, updatedUser and deletedUser go through WithObjectField, each with
 * a caller-configured WfmUserTypeQueryBuilder that picks the user subfields. Each With method has
 * an Except counterpart naming the same field, and every method returns the builder for chaining.
 * No field here takes arguments.
 */
using System.Collections.Generic;
using GraphQL;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class TagSuggestionsTypeQueryBuilder : GraphQlQueryBuilder<TagSuggestionsTypeQueryBuilder>
    {
        /// <summary>
        /// The literal TagSuggestionsType is the type name given to the base class.
        /// </summary>
        protected override string TypeName { get { return @"TagSuggestionsType"; } }
    
        public override IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }
    
        public TagSuggestionsTypeQueryBuilder WithId(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // _id is requested as a scalar, though its metadata entry sets IsComplex without a
            // nested builder type.
            return WithScalarField(@"_id", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptId()
        {
            return ExceptField(@"_id");
        }
        
        public TagSuggestionsTypeQueryBuilder WithTags(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // tags has no nested builder, so no subfield selection is possible for it. Its
            // metadata entry sets IsComplex without a QueryBuilderType.
            return WithScalarField(@"tags", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptTags()
        {
            return ExceptField(@"tags");
        }
        
        public TagSuggestionsTypeQueryBuilder WithCreatedAt(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The include and skip directives go into the array even when null, and the final null
            // means no field arguments.
            return WithScalarField(@"createdAt", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField(@"createdAt");
        }
        
        public TagSuggestionsTypeQueryBuilder WithUpdatedAt(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"updatedAt", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField(@"updatedAt");
        }
        
        public TagSuggestionsTypeQueryBuilder WithDeletedAt(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // deletedAt sits beside isDeleted and deletedBy, and this builder does not relate the
            // three; each is requested on its own.
            return WithScalarField(@"deletedAt", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField(@"deletedAt");
        }
        
        public TagSuggestionsTypeQueryBuilder WithOrgId(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // org_id is a plain scalar with no paired object method.
            return WithScalarField(@"org_id", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField(@"org_id");
        }
        
        public TagSuggestionsTypeQueryBuilder WithCreatedBy(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // createdBy holds a scalar value, while WithCreatedUser selects the related user
            // object. The same split applies to updatedBy and deletedBy.
            return WithScalarField(@"createdBy", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField(@"createdBy");
        }
        
        public TagSuggestionsTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The nested builder decides which subfields appear under createdUser. An alias, if
            // given, renames only this field in the result.
            return WithObjectField(@"createdUser", @alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField(@"createdUser");
        }
        
        public TagSuggestionsTypeQueryBuilder WithUpdatedBy(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"updatedBy", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField(@"updatedBy");
        }
        
        public TagSuggestionsTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField(@"updatedUser", @alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField(@"updatedUser");
        }
        
        public TagSuggestionsTypeQueryBuilder WithDeletedBy(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"deletedBy", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField(@"deletedBy");
        }
        
        public TagSuggestionsTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // deletedUser uses the same nested builder type as createdUser and updatedUser, so the
            // caller sets up each one before passing it in.
            return WithObjectField(@"deletedUser", @alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField(@"deletedUser");
        }
        
        public TagSuggestionsTypeQueryBuilder WithIsDeleted(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // isDeleted only requests the flag; no deleted records are filtered out by this
            // builder.
            return WithScalarField(@"isDeleted", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public TagSuggestionsTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField(@"isDeleted");
        }

        #region "dev"
        /// <summary>
        /// The 13 entries follow the method order with exactly the same names. The three user
        /// object fields name WfmUserTypeQueryBuilder as their nested type, and _id and tags set
        /// IsComplex without one.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {
            new FieldMetadata{ Name = @"_id", IsComplex = true },
            new FieldMetadata{ Name = @"tags", IsComplex = true },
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
            new FieldMetadata{ Name = @"isDeleted" }
        };
        #endregion
    }
}
