/*
 * Builds GraphQL field selections for profileAssignmentType. It mixes scalar fields with two
 * object fields, user and profile, whose contents come from separate builders. Scalar selections
 * go through WithScalarField, while object selections go through WithObjectField together with a
 * builder the caller has already filled in. The static metadata table records which builder class
 * belongs to each object field. Every With and Except method returns this builder type, so a whole
 * selection can be written as one chain.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    public class ProfileAssignmentTypeQueryBuilder : GraphQlQueryBuilder<ProfileAssignmentTypeQueryBuilder>
    {
        /// <summary>
        /// Only user and profile set QueryBuilderType. They name LoneWorkerUserTypeQueryBuilder and
        /// ProfileTypeQueryBuilder, the same types the WithUser and WithProfile parameters require.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata {Name = "_id", IsComplex = true},
            new FieldMetadata {Name = "user_id", IsComplex = false},
            new FieldMetadata {Name = "user", IsComplex = true , QueryBuilderType = typeof(LoneWorkerUserTypeQueryBuilder)},
            new FieldMetadata {Name = "profile_id", IsComplex = true},
            new FieldMetadata {Name = "profile", IsComplex = true , QueryBuilderType = typeof(ProfileTypeQueryBuilder)},
            new FieldMetadata {Name = "org_id", IsComplex = false},
            new FieldMetadata {Name = "createdAt", IsComplex = false},
            new FieldMetadata {Name = "updatedAt", IsComplex = false},
        };
        protected override string TypeName => "profileAssignmentType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public ProfileAssignmentTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileAssignmentTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }


        public ProfileAssignmentTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // user_id is the plain scalar counterpart of the user object field below. Either or
            // both can be selected in one query.
            return WithScalarField("user_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileAssignmentTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }


        /// <summary>
        /// The caller builds the nested selection first and passes it in, and WithObjectField
        /// receives it along with the directives and null arguments. For example,
        /// WithUserId().WithUser(userBuilder, alias: "u") asks for user_id plus the user object
        /// under the alias u, containing whatever fields userBuilder selected.
        /// </summary>
        public ProfileAssignmentTypeQueryBuilder WithUser(LoneWorkerUserTypeQueryBuilder loneWorkerUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("user", alias, loneWorkerUserTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        /// <summary>
        /// Excluding the object needs no nested builder; only the field name is passed.
        /// </summary>
        public ProfileAssignmentTypeQueryBuilder ExceptUser()
        {
            return ExceptField("user");
        }


        public ProfileAssignmentTypeQueryBuilder WithProfileId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("profile_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileAssignmentTypeQueryBuilder ExceptProfileId()
        {
            return ExceptField("profile_id");
        }


        /// <summary>
        /// Follows the same pattern as WithUser. The ProfileTypeQueryBuilder argument supplies the
        /// sub-selection for profile, and include and skip fill the two directive slots.
        /// </summary>
        public ProfileAssignmentTypeQueryBuilder WithProfile(ProfileTypeQueryBuilder profileTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("profile", alias, profileTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileAssignmentTypeQueryBuilder ExceptProfile()
        {
            return ExceptField("profile");
        }


        public ProfileAssignmentTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // org_id is selected as a scalar with no arguments, like the other plain fields in the
            // table.
            return WithScalarField("org_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileAssignmentTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }


        public ProfileAssignmentTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // createdAt and updatedAt keep their camelCase literals, unlike the snake_case id
            // fields, and are passed exactly as written.
            return WithScalarField("createdAt", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileAssignmentTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }


        public ProfileAssignmentTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileAssignmentTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }
    }
}
