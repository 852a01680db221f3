/*
 * Builds GraphQL selections for UserMissionListType, whose fields pair ID values such as user_id
 * with object fields such as user, alongside audit and deletion fields. A static metadata table
 * names all twenty-five fields, and each field has one With method and one Except method. Scalar
 * fields go to WithScalarField with a name, an optional alias and an include-then-skip directive
 * pair. Object fields go to WithObjectField and also take a child builder that the caller
 * configures and passes in. Every method returns this builder type, so a selection is assembled as
 * one chain.
 */
using System.Collections.Generic;
using System.Net.Http;


namespace Infrastructure.Common.Interfaces.WFM
{
    public class UserMissionListTypeQueryBuilder : GraphQlQueryBuilder<UserMissionListTypeQueryBuilder>
    {
        protected override string TypeName => "UserMissionListType";

        /// <summary>
        /// AllFields hands every instance the one static array below. C# sets static fields when
        /// the type initializes, so the array exists before this instance initializer reads it,
        /// even though it is declared later.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields { get; } = AllFieldMetadata;

        /// <summary>
        /// Entries with a QueryBuilderType are object fields whose With method takes that builder.
        /// Some entries are flagged IsComplex without one: _id, missionList_id, the two ID lists,
        /// startTime and endTime. Those are still added through WithScalarField, with no child
        /// builder.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata{Name = "_id", IsComplex = true},
            new FieldMetadata{Name = "user_id"},
            new FieldMetadata{Name = "user", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
            new FieldMetadata{Name = "missionList_id", IsComplex = true},
            new FieldMetadata{Name = "missionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder)},
            new FieldMetadata{Name = "user_mission_ids", IsComplex = true},
            new FieldMetadata{Name = "user_missions", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder)},
            new FieldMetadata{Name = "mission_ids", IsComplex = true},
            new FieldMetadata{Name = "missions", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder)},
            new FieldMetadata{Name = "progress_value"},
            new FieldMetadata{Name = "startTime", IsComplex = true},
            new FieldMetadata{Name = "endTime", IsComplex = true},
            new FieldMetadata{Name = "performance_value"},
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
        };

        /// <summary>
        /// Selects _id by name. The alias, include and skip arguments default to null and are
        /// passed on unchanged, with the two directives packed into a two-slot array even when both
        /// are null.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Passes only the schema name _id, with no alias or directives.
        /// </summary>
        public UserMissionListTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        /// <summary>
        /// user_id is selected on its own; the related user object is a separate field added
        /// through WithUser, and both can appear in the same chain.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithUserId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        /// <summary>
        /// Unlike the scalar methods, this one takes a required WfmUserTypeQueryBuilder as its
        /// first argument. The caller fills it with its own With calls before passing it in.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("user", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptUser()
        {
            return ExceptField("user");
        }

        /// <summary>
        /// The schema name mixes camel and snake case (missionList_id), and the same string appears
        /// in the table and in ExceptMissionListId.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithMissionListId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("missionList_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptMissionListId()
        {
            return ExceptField("missionList_id");
        }

        /// <summary>
        /// Takes a MissionListTypeQueryBuilder, the same child type recorded for missionList in the
        /// metadata table.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithMissionList(
            MissionListTypeQueryBuilder missionListTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("missionList", alias, missionListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptMissionList()
        {
            return ExceptField("missionList");
        }

        /// <summary>
        /// Adds the user_mission_ids list as a scalar, without expanding it. The related objects
        /// come from WithUserMissions, which needs a UserMissionTypeQueryBuilder.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithUserMissionIds(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("user_mission_ids", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptUserMissionIds()
        {
            return ExceptField("user_mission_ids");
        }

        /// <summary>
        /// UserMissionTypeQueryBuilder can itself nest user, mission, mission assignment and status
        /// builders, so one chain starting here can reach several levels deep.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithUserMissions(
            UserMissionTypeQueryBuilder userMissionTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("user_missions", alias, userMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptUserMissions()
        {
            return ExceptField("user_missions");
        }

        /// <summary>
        /// mission_ids and missions form a second ID and object pair next to the user mission pair;
        /// this method adds only the IDs.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithMissionIds(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("mission_ids", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptMissionIds()
        {
            return ExceptField("mission_ids");
        }

        /// <summary>
        /// Nests a MissionTypeQueryBuilder under missions. UserMissionTypeQueryBuilder uses the
        /// same builder type for its single mission field.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithMissions(
            MissionTypeQueryBuilder missionTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("missions", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptMissions()
        {
            return ExceptField("missions");
        }

        /// <summary>
        /// progress_value and performance_value carry no IsComplex flag in the table and are added
        /// the same way as the other scalars.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithProgressValue(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("progress_value", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptProgressValue()
        {
            return ExceptField("progress_value");
        }

        /// <summary>
        /// startTime and endTime also exist on UserMissionType and UserMissionStatusesType. Each
        /// builder has its own With method for them and flags them IsComplex in its own table.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithStartTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("startTime", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptStartTime()
        {
            return ExceptField("startTime");
        }

        public UserMissionListTypeQueryBuilder WithEndTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("endTime", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptEndTime()
        {
            return ExceptField("endTime");
        }

        public UserMissionListTypeQueryBuilder WithPerformanceValue(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("performance_value", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptPerformanceValue()
        {
            return ExceptField("performance_value");
        }

        /// <summary>
        /// createdAt, updatedAt and deletedAt each line up with a matching By scalar and User
        /// object field further down the table.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithCreatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }

        public UserMissionListTypeQueryBuilder WithUpdatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }

        public UserMissionListTypeQueryBuilder WithDeletedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField("deletedAt");
        }

        /// <summary>
        /// org_id is only selected or removed here; no method in this builder takes a value for it.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithOrgId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        /// <summary>
        /// submittedBy has no matching object field in the table, unlike createdBy, updatedBy and
        /// deletedBy.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithSubmittedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("submittedBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptSubmittedBy()
        {
            return ExceptField("submittedBy");
        }

        /// <summary>
        /// createdBy is the scalar half of a pair; WithCreatedUser adds the object half.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithCreatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }

        /// <summary>
        /// createdUser, updatedUser and deletedUser all use WfmUserTypeQueryBuilder, the same child
        /// type as user. Each method takes its own builder argument.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithCreatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }

        public UserMissionListTypeQueryBuilder WithUpdatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField("updatedBy");
        }

        public UserMissionListTypeQueryBuilder WithUpdatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField("updatedUser");
        }

        public UserMissionListTypeQueryBuilder WithDeletedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField("deletedBy");
        }

        /// <summary>
        /// Last of the three audit user objects; like the others, its child builder is a required
        /// parameter that comes before the optional alias and directives.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithDeletedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        public UserMissionListTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField("deletedUser");
        }

        /// <summary>
        /// isDeleted is the final entry in the metadata table and, like the other flags and
        /// timestamps, takes no child builder.
        /// </summary>
        public UserMissionListTypeQueryBuilder WithIsDeleted(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Removes isDeleted by the same name string used in the last table entry and in
        /// WithIsDeleted.
        /// </summary>
        public UserMissionListTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField("isDeleted");
        }

    }
}
