/*
 * Builds the selection of fields that a GraphQL query requests from the server's SensorType. Each
 * With method hands the base builder the exact schema field name, an optional alias and a two-slot
 * directive array, and each Except method removes a field by that same name. Both return the
 * builder as SensorTypeQueryBuilder, so calls can be chained. AllFields exposes one static table
 * that every instance shares; it lists the ten fields, all plain values with no nested builder.
 * The string in a With method, its Except partner and the table entry must stay identical for the
 * three to refer to one field.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    /// <summary>
    /// Query builder for the SensorType schema type, one With/Except pair per field in
    /// AllFieldMetadata.
    /// </summary>
    public class SensorTypeQueryBuilder : GraphQlQueryBuilder<SensorTypeQueryBuilder>
    {
        // ReSharper disable once MemberHidesStaticFromOuterClass
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata
            {
                // Names mix snake_case ("max_range", "min_delay", "reporting_mode") and camelCase
                // ("isWakeUpSensor") because they are the server's field names; the C# method
                // names are PascalCase and do not match them directly.
                Name = "name",
            },
            new FieldMetadata
            {
                Name = "vendor",
            },
            new FieldMetadata
            {
                Name = "power",
            },
            new FieldMetadata
            {
                Name = "resolution",
            },
            new FieldMetadata
            {
                Name = "max_range",
            },
            new FieldMetadata
            {
                Name = "min_delay",
            },
            new FieldMetadata
            {
                Name = "type",
            },
            new FieldMetadata
            {
                Name = "max_delay",
            },
            new FieldMetadata
            {
                Name = "reporting_mode",
            },
            new FieldMetadata
            {
                Name = "isWakeUpSensor",
            },
        };

        /// <summary>
        /// Must equal the server type name, "SensorType"; AllFields lists the fields it offers.
        /// </summary>
        protected override string TypeName { get; } = "SensorType";

        // ReSharper disable once RedundantOverriddenMember
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// An alias, when given, becomes the key under which the server returns this value; with
        /// alias null the response key stays "name".
        /// </summary>
        public SensorTypeQueryBuilder WithName(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The array always has two slots, include first and skip second, and either may be
            // null when that directive is not wanted.
            return WithScalarField("name", alias, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Uses the same literal as WithName; the two strings have to match exactly, case included,
        /// to address one field.
        /// </summary>
        public SensorTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }

        /// <summary>
        /// Scalar fields such as "vendor" need no nested builder, unlike object fields in the WFM
        /// builders, which take one as their first argument.
        /// </summary>
        public SensorTypeQueryBuilder WithVendor(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("vendor", alias, new GraphQlDirective[] { include, skip });
        }

        public SensorTypeQueryBuilder ExceptVendor()
        {
            return ExceptField("vendor");
        }

        public SensorTypeQueryBuilder WithPower(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("power", alias, new GraphQlDirective[] { include, skip });
        }

        public SensorTypeQueryBuilder ExceptPower()
        {
            return ExceptField("power");
        }

        public SensorTypeQueryBuilder WithResolution(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("resolution", alias, new GraphQlDirective[] { include, skip });
        }

        public SensorTypeQueryBuilder ExceptResolution()
        {
            return ExceptField("resolution");
        }

        /// <summary>
        /// The C# name WithMaxRange maps to the snake_case schema field "max_range"; changing the
        /// string, not the method name, is what alters the query.
        /// </summary>
        public SensorTypeQueryBuilder WithMaxRange(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("max_range", alias, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Takes the snake_case "max_range", the same literal WithMaxRange uses, not the PascalCase
        /// method name.
        /// </summary>
        public SensorTypeQueryBuilder ExceptMaxRange()
        {
            return ExceptField("max_range");
        }

        /// <summary>
        /// Pairs with WithMaxDelay below; "min_delay" and "max_delay" are separate fields, so
        /// selecting one does not select the other.
        /// </summary>
        public SensorTypeQueryBuilder WithMinDelay(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("min_delay", alias, new GraphQlDirective[] { include, skip });
        }

        public SensorTypeQueryBuilder ExceptMinDelay()
        {
            return ExceptField("min_delay");
        }

        /// <summary>
        /// Despite the method name, "type" is an ordinary scalar field of SensorType, added like
        /// the others and unrelated to TypeName above.
        /// </summary>
        public SensorTypeQueryBuilder WithType(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("type", alias, new GraphQlDirective[] { include, skip });
        }

        public SensorTypeQueryBuilder ExceptType()
        {
            return ExceptField("type");
        }

        /// <summary>
        /// Chained example: new SensorTypeQueryBuilder().WithMinDelay().WithMaxDelay() selects both
        /// delay fields, each call returning a SensorTypeQueryBuilder for the next.
        /// </summary>
        public SensorTypeQueryBuilder WithMaxDelay(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("max_delay", alias, new GraphQlDirective[] { include, skip });
        }

        public SensorTypeQueryBuilder ExceptMaxDelay()
        {
            return ExceptField("max_delay");
        }

        /// <summary>
        /// Every With method here takes the same three optional arguments, so WithReportingMode()
        /// with none selects the field unaliased and without directives.
        /// </summary>
        public SensorTypeQueryBuilder WithReportingMode(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("reporting_mode", alias, new GraphQlDirective[] { include, skip });
        }

        public SensorTypeQueryBuilder ExceptReportingMode()
        {
            return ExceptField("reporting_mode");
        }

        /// <summary>
        /// The schema field "isWakeUpSensor" is camelCase, unlike the other sensor fields, so it
        /// must not be converted to snake_case.
        /// </summary>
        public SensorTypeQueryBuilder WithIsWakeUpSensor(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("isWakeUpSensor", alias, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Removes "isWakeUpSensor" using its camelCase spelling, matching the last entry of
        /// AllFieldMetadata.
        /// </summary>
        public SensorTypeQueryBuilder ExceptIsWakeUpSensor()
        {
            return ExceptField("isWakeUpSensor");
        }
    }
}
