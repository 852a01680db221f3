/*
 * Builds the selection of fields read back from UserLoginOutputType, the result type the mutation
 * metadata gives to wfmUserLogin and loginWithIMSI. Each of its ten fields has a With method,
 * which adds the field by schema name with an optional alias and include and skip directives, and
 * an Except method, which removes it by the same name. All methods return the builder for
 * chaining. AllFields exposes AllFieldMetadata, which lists those same names.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserLoginOutputTypeQueryBuilder : GraphQlQueryBuilder<UserLoginOutputTypeQueryBuilder>
    {
        /// <summary>
        /// This string is the schema's type name and is kept separate from the C# class name.
        /// </summary>
        protected override string TypeName => "UserLoginOutputType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public UserLoginOutputTypeQueryBuilder WithStatus(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Every With method here builds a two-slot directive array, include then skip, and
            // either slot stays null when that parameter is omitted.
            return WithScalarField("status", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptStatus()
        {
            return ExceptField("status");
        }

        public UserLoginOutputTypeQueryBuilder WithToken(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("token", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptToken()
        {
            return ExceptField("token");
        }

        public UserLoginOutputTypeQueryBuilder WithIsAdmin(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isAdmin", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptIsAdmin()
        {
            return ExceptField("isAdmin");
        }

        public UserLoginOutputTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The schema names mix snake_case (user_id, org_id, user_type, device_full_name) with
            // camelCase (isAdmin, orgAdmin, isUpdateRequired). Each With and Except pair must use
            // the schema spelling, not the spelling of the C# method name.
            return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        public UserLoginOutputTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        public UserLoginOutputTypeQueryBuilder WithOrgsList(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("orgsList", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptOrgsList()
        {
            return ExceptField("orgsList");
        }

        public UserLoginOutputTypeQueryBuilder WithUserType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("user_type", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptUserType()
        {
            return ExceptField("user_type");
        }

        public UserLoginOutputTypeQueryBuilder WithOrgAdmin(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("orgAdmin", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptOrgAdmin()
        {
            return ExceptField("orgAdmin");
        }

        public UserLoginOutputTypeQueryBuilder WithDeviceFullName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("device_full_name", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptDeviceFullName()
        {
            return ExceptField("device_full_name");
        }

        /// <summary>
        /// isUpdateRequired is requested like any other scalar, and this builder only controls
        /// whether it appears in the selection, not how its value is used.
        /// </summary>
        public UserLoginOutputTypeQueryBuilder WithIsUpdateRequired(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isUpdateRequired", alias, new GraphQlDirective[] { include, skip });
        }

        public UserLoginOutputTypeQueryBuilder ExceptIsUpdateRequired()
        {
            return ExceptField("isUpdateRequired");
        }

        /// <summary>
        /// The mutation metadata records this type as the builder for the results of wfmUserLogin
        /// and loginWithIMSI.
        /// </summary>
        public UserLoginOutputTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// The entries follow the same order as the With methods. orgsList is the only one flagged
        /// IsComplex, and none names a QueryBuilderType, so no nested builder type is recorded for
        /// any field here.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata { Name = "status" },
            new FieldMetadata { Name = "token" },
            new FieldMetadata { Name = "isAdmin" },
            new FieldMetadata { Name = "user_id" },
            new FieldMetadata { Name = "org_id" },
            new FieldMetadata { Name = "orgsList", IsComplex = true },
            new FieldMetadata { Name = "user_type" },
            new FieldMetadata { Name = "orgAdmin" },
            new FieldMetadata { Name = "device_full_name" },
            new FieldMetadata { Name = "isUpdateRequired" }
        };
    }
}
