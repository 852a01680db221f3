/*
 * Builds GraphQL field selections for the NoMovementType object. It has the same five scalar
 * fields, the same metadata table and the same With and Except methods as
 * MovementTypeQueryBuilder. Only TypeName and the return type differ. Each call hands a field name
 * literal to the generic base builder and returns this builder type, so selections chain in one
 * expression.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    public class NoMovementTypeQueryBuilder : GraphQlQueryBuilder<NoMovementTypeQueryBuilder>
    {
        /// <summary>
        /// Static, per-class copy of the five scalar entries. It holds no nested builder types
        /// because IsComplex is false throughout, and each Name matches a literal used by a With or
        /// Except method.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata {Name = "timer", IsComplex = false},
            new FieldMetadata {Name = "sensitivity", IsComplex = false},
            new FieldMetadata {Name = "number_of_repetitive_alarms", IsComplex = false},
            new FieldMetadata {Name = "ignore_if_charging", IsComplex = false},
            new FieldMetadata {Name = "isSelected", IsComplex = false},
        };
        /// <summary>
        /// This value is the one thing that sets this builder apart from the movement builder.
        /// Every field and method otherwise mirrors it.
        /// </summary>
        protected override string TypeName => "NoMovementType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public NoMovementTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Include and skip always travel as a two-element array, in that order, even when both
            // are null.
            return WithScalarField("timer", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public NoMovementTypeQueryBuilder ExceptTimer()
        {
            return ExceptField("timer");
        }


        public NoMovementTypeQueryBuilder WithSensitivity(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("sensitivity", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public NoMovementTypeQueryBuilder ExceptSensitivity()
        {
            return ExceptField("sensitivity");
        }


        public NoMovementTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The snake_case literal is passed unchanged; the C# method name is only its
            // PascalCase form.
            return WithScalarField("number_of_repetitive_alarms", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public NoMovementTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }


        public NoMovementTypeQueryBuilder WithIgnoreIfCharging(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ignore_if_charging", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public NoMovementTypeQueryBuilder ExceptIgnoreIfCharging()
        {
            return ExceptField("ignore_if_charging");
        }


        public NoMovementTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isSelected", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public NoMovementTypeQueryBuilder ExceptIsSelected()
        {
            // Like every Except method here, it passes only the field name to the base and returns
            // the builder for further chaining.
            return ExceptField("isSelected");
        }
    }
}
