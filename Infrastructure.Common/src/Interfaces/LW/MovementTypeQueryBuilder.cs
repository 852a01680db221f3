/*
 * Builds GraphQL field selections for the MovementType object and exposes its five scalar fields
 * as chainable With and Except calls. Each call forwards a field name literal to the generic base
 * builder. The base's type parameter is this class, so every call returns MovementTypeQueryBuilder
 * and calls can be chained. AllFields gives the base the full field table and TypeName gives it
 * the type name. No field here takes arguments or a nested builder.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    public class MovementTypeQueryBuilder : GraphQlQueryBuilder<MovementTypeQueryBuilder>
    {
        /// <summary>
        /// Static table shared by every instance. All five entries are scalars (IsComplex false),
        /// so none sets a QueryBuilderType. Its Name values are the same literals the With and
        /// Except methods below pass.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata {Name = "timer", IsComplex = false},
            new FieldMetadata {Name = "sensitivity", IsComplex = false},
            new FieldMetadata {Name = "number_of_repetitive_alarms", IsComplex = false},
            new FieldMetadata {Name = "ignore_if_charging", IsComplex = false},
            new FieldMetadata {Name = "isSelected", IsComplex = false},
        };
        protected override string TypeName => "MovementType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public MovementTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The directive array always has two slots, include then skip, and a slot is null when
            // the caller leaves that parameter out. Arguments are null because no field in this
            // table takes any.
            return WithScalarField("timer", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public MovementTypeQueryBuilder ExceptTimer()
        {
            // Names only the field and carries no alias or directives, so it pairs with WithTimer
            // through the shared literal alone.
            return ExceptField("timer");
        }


        public MovementTypeQueryBuilder WithSensitivity(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("sensitivity", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public MovementTypeQueryBuilder ExceptSensitivity()
        {
            return ExceptField("sensitivity");
        }


        public MovementTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("number_of_repetitive_alarms", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public MovementTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }


        public MovementTypeQueryBuilder WithIgnoreIfCharging(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ignore_if_charging", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public MovementTypeQueryBuilder ExceptIgnoreIfCharging()
        {
            return ExceptField("ignore_if_charging");
        }


        public MovementTypeQueryBuilder WithIsSelected(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // isSelected is the one camelCase name among snake_case ones. It is passed exactly as
            // written, with no case conversion anywhere in this class.
            return WithScalarField("isSelected", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public MovementTypeQueryBuilder ExceptIsSelected()
        {
            return ExceptField("isSelected");
        }
    }
}
