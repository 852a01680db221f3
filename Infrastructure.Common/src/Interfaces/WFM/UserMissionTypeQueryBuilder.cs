/*
 * Builds GraphQL selections for UserMissionType, the richest builder here. It pairs ID scalars
 * with nested object fields for the user, the mission, the mission assignment, three audit users
 * and the list of statuses. A static metadata table lists all twenty-five fields. Scalar fields go
 * through WithScalarField with a name, an optional alias and an include-then-skip directive pair.
 * Object fields also take a caller-built child builder and go through WithObjectField. Each
 * field's Except method removes it by name, and every method returns this builder type, so the
 * selection is written as one chain.
 */
using System.Collections.Generic;
using System.Net.Http;


namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserMissionTypeQueryBuilder : GraphQlQueryBuilder<UserMissionTypeQueryBuilder>
    {
        protected override string TypeName => "UserMissionType";

        /// <summary>
        /// AllFields returns the one static array shared by every instance; static initialization
        /// places it before this instance initializer runs.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;

        /// <summary>
        /// _id, mission_id, mission_assignment_id, startTime and endTime are flagged IsComplex with
        /// no QueryBuilderType. Their With methods still use WithScalarField and take no child
        /// builder. The entries with a QueryBuilderType match the methods that require a builder
        /// argument.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata{Name = "_id", IsComplex = true},
            new FieldMetadata{Name = "user_id"},
            new FieldMetadata{Name = "user", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "mission_id", IsComplex = true},
            new FieldMetadata{Name = "mission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder)},
            new FieldMetadata{Name = "mission_status"},
            new FieldMetadata{Name = "checklist_progress_value"},
            new FieldMetadata{Name = "location_result"},
            new FieldMetadata{Name = "startTime", IsComplex = true},
            new FieldMetadata{Name = "endTime", IsComplex = true},
            new FieldMetadata{Name = "mission_assignment_id", IsComplex = true},
            new FieldMetadata{Name = "mission_assignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder)},
            new FieldMetadata{Name = "createdAt"},
            new FieldMetadata{Name = "updatedAt"},
            new FieldMetadata{Name = "deletedAt"},
            new FieldMetadata{Name = "org_id"},
            new FieldMetadata{Name = "submittedBy"},
            new FieldMetadata{Name = "createdBy"},
            new FieldMetadata{Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "updatedBy"},
            new FieldMetadata{Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "deletedBy"},
            new FieldMetadata{Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "isDeleted"},
            new FieldMetadata{Name = "user_mission_statuses", IsComplex = true, QueryBuilderType = typeof(UserMissionStatusesTypeQueryBuilder)},
        };

        /// <summary>
        /// Selects _id by its schema name. The optional alias and directives are forwarded as
        /// given, and the two directives always occupy a two-slot array.
        /// </summary>
        public UserMissionTypeQueryBuilder WithId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Passes only the name _id, with no alias or directives.
        /// </summary>
        public UserMissionTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        /// <summary>
        /// user_id and user are selected independently; this method adds only the ID scalar.
        /// </summary>
        public UserMissionTypeQueryBuilder WithUserId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        /// <summary>
        /// The WfmUserTypeQueryBuilder argument is required and comes first. The caller fills it
        /// with its own With calls before passing it in.
        /// </summary>
        public UserMissionTypeQueryBuilder WithUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("user", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptUser()
        {
            return ExceptField("user");
        }

        /// <summary>
        /// mission_id is the ID half of the mission pair, and the object half is added by
        /// WithMission.
        /// </summary>
        public UserMissionTypeQueryBuilder WithMissionId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("mission_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptMissionId()
        {
            return ExceptField("mission_id");
        }

        /// <summary>
        /// Takes a MissionTypeQueryBuilder, the type named for mission in the table;
        /// UserMissionListTypeQueryBuilder uses the same type for its missions field.
        /// </summary>
        public UserMissionTypeQueryBuilder WithMission(
            MissionTypeQueryBuilder missionTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("mission", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptMission()
        {
            return ExceptField("mission");
        }

        /// <summary>
        /// mission_status is a plain scalar here. UserMissionStatusesType also has a mission_status
        /// field, reached through WithUserMissionStatuses.
        /// </summary>
        public UserMissionTypeQueryBuilder WithMissionStatus(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("mission_status", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptMissionStatus()
        {
            return ExceptField("mission_status");
        }

        /// <summary>
        /// checklist_progress_value carries no IsComplex flag and is added like the other plain
        /// scalars.
        /// </summary>
        public UserMissionTypeQueryBuilder WithChecklistProgressValue(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("checklist_progress_value", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptChecklistProgressValue()
        {
            return ExceptField("checklist_progress_value");
        }

        /// <summary>
        /// location_result also appears on UserMissionStatusesType, whose builder has its own
        /// method for it.
        /// </summary>
        public UserMissionTypeQueryBuilder WithLocationResult(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("location_result", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptLocationResult()
        {
            return ExceptField("location_result");
        }

        /// <summary>
        /// startTime and endTime are selected one at a time; requesting one does not add the other.
        /// </summary>
        public UserMissionTypeQueryBuilder WithStartTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("startTime", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptStartTime()
        {
            return ExceptField("startTime");
        }

        public UserMissionTypeQueryBuilder WithEndTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("endTime", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptEndTime()
        {
            return ExceptField("endTime");
        }

        /// <summary>
        /// mission_assignment_id is the ID half of the mission assignment pair.
        /// </summary>
        public UserMissionTypeQueryBuilder WithMissionAssignmentId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("mission_assignment_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptMissionAssignmentId()
        {
            return ExceptField("mission_assignment_id");
        }

        /// <summary>
        /// Takes a MissionAssignmentTypeQueryBuilder, a child type used by no other builder in this
        /// group.
        /// </summary>
        public UserMissionTypeQueryBuilder WithMissionAssignment(
            MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("mission_assignment", alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptMissionAssignment()
        {
            return ExceptField("mission_assignment");
        }

        /// <summary>
        /// createdAt, updatedAt and deletedAt are plain scalars, each lining up with a By scalar
        /// and a User object field in the table.
        /// </summary>
        public UserMissionTypeQueryBuilder WithCreatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }

        public UserMissionTypeQueryBuilder WithUpdatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }

        public UserMissionTypeQueryBuilder WithDeletedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField("deletedAt");
        }

        /// <summary>
        /// org_id is only selected or removed here; no method in this builder takes a value for it.
        /// </summary>
        public UserMissionTypeQueryBuilder WithOrgId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        /// <summary>
        /// submittedBy has no matching object field, unlike the created, updated and deleted By
        /// fields.
        /// </summary>
        public UserMissionTypeQueryBuilder WithSubmittedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("submittedBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptSubmittedBy()
        {
            return ExceptField("submittedBy");
        }

        /// <summary>
        /// createdBy is the scalar half of a pair; WithCreatedUser adds the object half.
        /// </summary>
        public UserMissionTypeQueryBuilder WithCreatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }

        /// <summary>
        /// createdUser, updatedUser and deletedUser all take a WfmUserTypeQueryBuilder, the same
        /// child type as user. Each method takes its own builder argument.
        /// </summary>
        public UserMissionTypeQueryBuilder WithCreatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }

        public UserMissionTypeQueryBuilder WithUpdatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField("updatedBy");
        }

        public UserMissionTypeQueryBuilder WithUpdatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField("updatedUser");
        }

        public UserMissionTypeQueryBuilder WithDeletedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField("deletedBy");
        }

        /// <summary>
        /// Last of the three audit user objects; its child builder is required and comes before the
        /// optional alias and directives.
        /// </summary>
        public UserMissionTypeQueryBuilder WithDeletedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField("deletedUser");
        }

        /// <summary>
        /// isDeleted is a plain scalar; user_mission_statuses after it is the last entry in the
        /// table.
        /// </summary>
        public UserMissionTypeQueryBuilder WithIsDeleted(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField("isDeleted");
        }

        /// <summary>
        /// Takes a UserMissionStatusesTypeQueryBuilder, the child type listed for
        /// user_mission_statuses. That builder's own With calls choose among its seven status
        /// fields.
        /// </summary>
        public UserMissionTypeQueryBuilder WithUserMissionStatuses(
            UserMissionStatusesTypeQueryBuilder userMissionStatusesTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The name, alias, child builder and directive pair are passed to WithObjectField in
            // that order, matching every other object field here.
            return WithObjectField("user_mission_statuses", alias, userMissionStatusesTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Removes user_mission_statuses by the same name string used in the table and in
        /// WithUserMissionStatuses.
        /// </summary>
        public UserMissionTypeQueryBuilder ExceptUserMissionStatuses()
        {
            return ExceptField("user_mission_statuses");
        }

    }
}
