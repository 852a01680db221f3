/*
 * Builds a GraphQL field selection for userActivitySummaryObjectType, the object nested under
 * UserActivitySummaryType's summary field. Its four fields are a summary date and three duration
 * values. Each field has a With/Except pair that goes through the base class by its literal schema
 * name and returns this builder for chaining.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserActivitySummaryObjectTypeQueryBuilder : GraphQlQueryBuilder<UserActivitySummaryObjectTypeQueryBuilder>
    {
        /// <summary>
        /// The schema type name starts with a lower-case "u", unlike the C# class name; the string
        /// has to keep that spelling.
        /// </summary>
        protected override string TypeName => "userActivitySummaryObjectType";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        /// <summary>
        /// summary_date sets IsComplex without a QueryBuilderType and is still selected through
        /// WithScalarField; the three duration fields set neither flag.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {new FieldMetadata {
                                                                          Name = "summary_date",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "working_durations"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "break_durations"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "Total_session_duration"
                                                                      }};
        
        /// <summary>
        /// include and skip go into a two-slot array in that order, and null slots are kept when a
        /// directive is not given.
        /// </summary>
        public UserActivitySummaryObjectTypeQueryBuilder WithSummaryDate(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("summary_date", alias, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryObjectTypeQueryBuilder ExceptSummaryDate()
        {
            return ExceptField("summary_date");
        }
        /// <summary>
        /// working_durations and break_durations are separate scalar fields, each with its own
        /// pair.
        /// </summary>
        public UserActivitySummaryObjectTypeQueryBuilder WithWorkingDurations(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("working_durations", alias, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryObjectTypeQueryBuilder ExceptWorkingDurations()
        {
            return ExceptField("working_durations");
        }
        public UserActivitySummaryObjectTypeQueryBuilder WithBreakDurations(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("break_durations", alias, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryObjectTypeQueryBuilder ExceptBreakDurations()
        {
            return ExceptField("break_durations");
        }
        /// <summary>
        /// The schema literal "Total_session_duration" starts with a capital T, unlike its
        /// snake_case neighbours, so it must keep that casing.
        /// </summary>
        public UserActivitySummaryObjectTypeQueryBuilder WithTotalSessionDuration(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("Total_session_duration", alias, new GraphQlDirective[]{include, skip});
        }

        public UserActivitySummaryObjectTypeQueryBuilder ExceptTotalSessionDuration()
        {
            return ExceptField("Total_session_duration");
        }
    }
}
