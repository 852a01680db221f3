/*
 * Builds GraphQL selections for UserMissionStatusesType, the type that UserMissionTypeQueryBuilder
 * nests under its user_mission_statuses field. A static table lists the seven fields with their
 * metadata. Each field gets a With method, which passes the name, an optional alias and an
 * include-then-skip directive pair to the base. Each also gets an Except method, which passes only
 * the name. All methods return this builder type, so callers chain them and then pass the finished
 * builder to the parent.
 */
using System.Collections.Generic;
using System.Net.Http;


namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserMissionStatusesTypeQueryBuilder : GraphQlQueryBuilder<UserMissionStatusesTypeQueryBuilder>
    {
        protected override string TypeName => "UserMissionStatusesType";

        /// <summary>
        /// Every instance exposes the same static array through AllFields. The static field is set
        /// when the type initializes, before any instance initializer reads it.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;

        /// <summary>
        /// startTime and endTime are marked IsComplex but have no QueryBuilderType. Their With
        /// methods add them through WithScalarField, with no child builder.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata{Name = "mission_status"},
            new FieldMetadata{Name = "startTime", IsComplex = true},
            new FieldMetadata{Name = "updatedAt"},
            new FieldMetadata{Name = "updatedBy"},
            new FieldMetadata{Name = "endTime", IsComplex = true},
            new FieldMetadata{Name = "duration"},
            new FieldMetadata{Name = "location_result"},
        };

        public UserMissionStatusesTypeQueryBuilder WithMissionStatus(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Alias and both directives default to null, and the directive array still has two
            // slots, include first and skip second, whatever their values.
            return WithScalarField("mission_status", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionStatusesTypeQueryBuilder ExceptMissionStatus()
        {
            // Except takes no alias or directives; it passes only the schema name, the same string
            // WithMissionStatus uses.
            return ExceptField("mission_status");
        }

        public UserMissionStatusesTypeQueryBuilder WithStartTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("startTime", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionStatusesTypeQueryBuilder ExceptStartTime()
        {
            return ExceptField("startTime");
        }

        public UserMissionStatusesTypeQueryBuilder WithUpdatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionStatusesTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }

        public UserMissionStatusesTypeQueryBuilder WithUpdatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionStatusesTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField("updatedBy");
        }

        public UserMissionStatusesTypeQueryBuilder WithEndTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("endTime", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionStatusesTypeQueryBuilder ExceptEndTime()
        {
            return ExceptField("endTime");
        }

        public UserMissionStatusesTypeQueryBuilder WithDuration(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("duration", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionStatusesTypeQueryBuilder ExceptDuration()
        {
            return ExceptField("duration");
        }

        /// <summary>
        /// location_result is the last field in the table. UserMissionType has a field of the same
        /// name, and its builder has its own separate method for it.
        /// </summary>
        public UserMissionStatusesTypeQueryBuilder WithLocationResult(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("location_result", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionStatusesTypeQueryBuilder ExceptLocationResult()
        {
            return ExceptField("location_result");
        }

    }
}
