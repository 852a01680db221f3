/*
 * Builds the selection for the refreshTokenOutputType result, which the mutation metadata names as
 * the result type of refreshToken. Its single scalar field, NewToken, can be added with an alias
 * and directives or removed again.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public class RefreshTokenOutputTypeQueryBuilder : GraphQlQueryBuilder<RefreshTokenOutputTypeQueryBuilder>
    {
        /// <summary>
        /// The type name starts in lower case, as the schema spells it, unlike CleanupDetailType
        /// and UserLoginOutputType.
        /// </summary>
        protected override string TypeName => "refreshTokenOutputType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public RefreshTokenOutputTypeQueryBuilder WithNewToken(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("NewToken", alias, new GraphQlDirective[] { include, skip });
        }

        public RefreshTokenOutputTypeQueryBuilder ExceptNewToken()
        {
            return ExceptField("NewToken");
        }

        public RefreshTokenOutputTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// NewToken here must match the string that WithNewToken and ExceptNewToken pass.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata { Name = "NewToken" }
        };
    }
}
