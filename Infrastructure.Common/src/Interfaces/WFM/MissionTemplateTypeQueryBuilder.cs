using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Query builder for the "MissionTemplateType" schema type. Each field has a With method that
    /// adds it and an Except method that removes it. Every method returns this same builder type,
    /// so calls can be chained.
    /// </summary>
    public class MissionTemplateTypeQueryBuilder : GraphQlQueryBuilder<MissionTemplateTypeQueryBuilder>
    {
        
        /// <summary>
        /// Type name reported to the base builder. It must match the schema type exactly, including
        /// case.
        /// </summary>
        protected override string TypeName => "MissionTemplateType";
        
        /// <summary>
        /// Catalogue of every field the type exposes, shared by all instances. Each Name must match
        /// its With/Except string exactly. Entries with a QueryBuilderType name the sub-builder
        /// that selects that object's fields.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata { Name = "_id", IsComplex = true }, 
            new FieldMetadata { Name = "name" }, 
            new FieldMetadata { Name = "description" }, 
            new FieldMetadata { Name = "startTimeConstraint" }, 
            new FieldMetadata { Name = "geoConstraint" }, 
            new FieldMetadata { Name = "checklistConstraint" }, 
            new FieldMetadata { Name = "activity" }, 
            new FieldMetadata { Name = "createdAt" }, 
            new FieldMetadata { Name = "updatedAt" }, 
            new FieldMetadata { Name = "deletedAt" }, 
            new FieldMetadata { Name = "org_id" }, 
            new FieldMetadata { Name = "createdBy" }, 
            new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) }, 
            new FieldMetadata { Name = "updatedBy" }, 
            new FieldMetadata { Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) }, 
            new FieldMetadata { Name = "deletedBy" }, 
            new FieldMetadata { Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) }, 
            new FieldMetadata { Name = "isDeleted" }
        };
        
        /// <summary>
        /// Exposes the static catalogue read-only so the base class can enumerate every known
        /// field.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        

        
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("_id", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "_id" by its literal name. The metadata flags "_id" IsComplex with no
        /// QueryBuilderType, yet WithId adds it through the scalar path.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptId() => ExceptField("_id");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("name", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removal goes by field name string, so renaming the field means changing this literal and
        /// the catalogue entry together.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptName() => ExceptField("name");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithDescription(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("description", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// The string must match the "description" catalogue entry, or nothing is removed.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptDescription() => ExceptField("description");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithStartTimeConstraint(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("startTimeConstraint", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Only the field selection is affected. No query arguments are involved for this scalar.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptStartTimeConstraint() => ExceptField("startTimeConstraint");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithGeoConstraint(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("geoConstraint", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "geoConstraint" entry. Scalar fields carry no sub-selection.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptGeoConstraint() => ExceptField("geoConstraint");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithChecklistConstraint(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("checklistConstraint", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "checklistConstraint" entry.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptChecklistConstraint() => ExceptField("checklistConstraint");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithActivity(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("activity", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "activity" entry.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptActivity() => ExceptField("activity");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("createdAt", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// The timestamp pair createdAt/updatedAt is removed independently. Excluding one leaves
        /// the other selected.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptCreatedAt() => ExceptField("createdAt");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("updatedAt", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "updatedAt" entry.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptUpdatedAt() => ExceptField("updatedAt");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("deletedAt", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "deletedAt" entry. isDeleted is a separate field and is unaffected.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptDeletedAt() => ExceptField("deletedAt");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("org_id", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// The schema name is "org_id" with an underscore, while the C# method uses OrgId. Only the
        /// string literal must track the schema.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptOrgId() => ExceptField("org_id");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("createdBy", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes only the scalar "createdBy". The object field "createdUser" is a separate entry
        /// with its own Except method.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptCreatedBy() => ExceptField("createdBy");
    
        /// <param name="wfmUserTypeQueryBuilder">Sub query builder for type WFMUserType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("createdUser", alias: alias, queryBuilder: wfmUserTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes the "createdUser" object field together with whatever sub-selection its
        /// WfmUserTypeQueryBuilder carried.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptCreatedUser() => ExceptField("createdUser");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("updatedBy", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Scalar "updatedBy" only. "updatedUser" is removed by ExceptUpdatedUser.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptUpdatedBy() => ExceptField("updatedBy");
    
        /// <param name="wfmUserTypeQueryBuilder">Sub query builder for type WFMUserType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("updatedUser", alias: alias, queryBuilder: wfmUserTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "updatedUser" and its nested selection.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptUpdatedUser() => ExceptField("updatedUser");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("deletedBy", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Scalar "deletedBy" only. "deletedUser" is separate.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptDeletedBy() => ExceptField("deletedBy");
    
        /// <param name="wfmUserTypeQueryBuilder">Sub query builder for type WFMUserType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("deletedUser", alias: alias, queryBuilder: wfmUserTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "deletedUser" and its nested selection.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptDeletedUser() => ExceptField("deletedUser");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public MissionTemplateTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("isDeleted", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "isDeleted" entry, the last in the catalogue.
        /// </summary>
        public MissionTemplateTypeQueryBuilder ExceptIsDeleted() => ExceptField("isDeleted");
    
    
    }
}
