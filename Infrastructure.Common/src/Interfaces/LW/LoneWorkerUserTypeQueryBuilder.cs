/*
 * Builds GraphQL selections for LoneWorkerUserType. A static list of fifteen field descriptors
 * feeds AllFields, and each of those fifteen fields has a With method that adds it by its schema
 * name through WithScalarField and an Except method that removes it through ExceptField. Every
 * With method packs its include and skip arguments into a new two-element directive array and
 * passes null for arguments. No method here takes a nested builder, so even the two entries
 * flagged complex, "_id" and "logout_date", are added as scalars. The class declares no instance
 * fields of its own; any selection state lives in the generic base.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    /// <summary>
    /// Selects fields of LoneWorkerUserType for use on its own or nested under a profile
    /// assignment's "user".
    /// </summary>
    public class LoneWorkerUserTypeQueryBuilder : GraphQlQueryBuilder<LoneWorkerUserTypeQueryBuilder>
    {
        /// <summary>
        /// Field names must match the schema exactly, including the mixed casing of "FCM_token" and
        /// the camelCase audit fields.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata {Name = "_id", IsComplex = true},
            new FieldMetadata {Name = "user_id", IsComplex = false},
            new FieldMetadata {Name = "org_id", IsComplex = false},
            new FieldMetadata {Name = "name", IsComplex = false},
            new FieldMetadata {Name = "phone_number", IsComplex = false},
            new FieldMetadata {Name = "current_token", IsComplex = false},
            new FieldMetadata {Name = "createdAt", IsComplex = false},
            new FieldMetadata {Name = "updatedAt", IsComplex = false},
            new FieldMetadata {Name = "deletedAt", IsComplex = false},
            new FieldMetadata {Name = "updatedBy", IsComplex = false},
            new FieldMetadata {Name = "deletedBy", IsComplex = false},
            new FieldMetadata {Name = "isDeleted", IsComplex = false},
            new FieldMetadata {Name = "device_full_name", IsComplex = false},
            new FieldMetadata {Name = "FCM_token", IsComplex = false},
            new FieldMetadata {Name = "logout_date", IsComplex = true},
        };
        /// <summary>
        /// The GraphQL type name this builder stands for, in the casing the schema uses.
        /// </summary>
        protected override string TypeName => "LoneWorkerUserType";

        /// <summary>
        /// Returns the static array as an IReadOnlyList, so every instance reports the same fifteen
        /// descriptors in declaration order, from "_id" through "logout_date".
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Include and skip go into one directive array; null entries mean that directive was not
        /// given.
        /// </summary>
        public LoneWorkerUserTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The "_id" field is marked complex in the field list but is requested here as a
            // scalar.
            return WithScalarField("_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptId()
        {
            // Removes "_id" using the same literal that WithId and AllFieldMetadata use, so
            // renaming the field means changing all three places.
            return ExceptField("_id");
        }


        public LoneWorkerUserTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Each call builds a fresh two-element directive array. For example,
            // WithUserId(include: i) passes {i, null}, and nothing is shared with other fields'
            // calls.
            return WithScalarField("user_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptUserId()
        {
            // The Except methods take no alias or directives. Each one names its field only by the
            // schema string, here "user_id".
            return ExceptField("user_id");
        }


        public LoneWorkerUserTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Only the schema name "org_id" is handed to the base class; the C# method name OrgId
            // plays no part in the query text.
            return WithScalarField("org_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }


        public LoneWorkerUserTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // An alias such as "displayName" goes to WithScalarField next to "name"; how the alias
            // is written into the query is left to the base class.
            return WithScalarField("name", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }


        public LoneWorkerUserTypeQueryBuilder WithPhoneNumber(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The snake_case "phone_number" is passed exactly as listed in AllFieldMetadata, not
            // as the PascalCase method name.
            return WithScalarField("phone_number", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptPhoneNumber()
        {
            return ExceptField("phone_number");
        }


        public LoneWorkerUserTypeQueryBuilder WithCurrentToken(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "current_token" and "FCM_token" are separate entries in the field list, and each has
            // its own With/Except pair.
            return WithScalarField("current_token", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptCurrentToken()
        {
            return ExceptField("current_token");
        }


        public LoneWorkerUserTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "createdAt" through "isDeleted" are six consecutive entries in AllFieldMetadata, and
            // each has a With/Except pair in the same order.
            return WithScalarField("createdAt", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }


        public LoneWorkerUserTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }


        public LoneWorkerUserTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("deletedAt", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField("deletedAt");
        }


        public LoneWorkerUserTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedBy", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField("updatedBy");
        }


        public LoneWorkerUserTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Like every With method here, this passes arguments: null, so the field is requested
            // without any GraphQL field arguments.
            return WithScalarField("deletedBy", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField("deletedBy");
        }


        public LoneWorkerUserTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // isDeleted is requested as a plain scalar with no arguments; nothing in this builder
            // filters results by its value.
            return WithScalarField("isDeleted", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField("isDeleted");
        }


        public LoneWorkerUserTypeQueryBuilder WithDeviceFullName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The underscores in "device_full_name" are kept in the string, while the method name
            // drops them.
            return WithScalarField("device_full_name", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptDeviceFullName()
        {
            return ExceptField("device_full_name");
        }


        /// <summary>
        /// The method name is FcmToken while the wire name keeps the schema's "FCM_token" casing.
        /// </summary>
        public LoneWorkerUserTypeQueryBuilder WithFcmToken(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("FCM_token", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptFcmToken()
        {
            // Uses the same mixed-case literal as WithFcmToken; a lower-cased "fcm_token" here
            // would no longer match the entry in AllFieldMetadata.
            return ExceptField("FCM_token");
        }


        /// <summary>
        /// The "logout_date" field is marked complex in the field list but is requested here as a
        /// scalar.
        /// </summary>
        public LoneWorkerUserTypeQueryBuilder WithLogoutDate(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // No nested builder and no arguments are passed for "logout_date", even though its
            // descriptor sets IsComplex to true.
            return WithScalarField("logout_date", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public LoneWorkerUserTypeQueryBuilder ExceptLogoutDate()
        {
            // The last Except method, paired with the last entry in AllFieldMetadata.
            return ExceptField("logout_date");
        }
    }
}
