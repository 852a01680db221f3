/*
 * Builds GraphQL selections for MissionListAssignmentType with a fluent API. A static table names
 * twenty fields; for each one a With method adds it and an Except method removes it by the same
 * name string, and every call returns this builder so calls chain. Scalar fields pass just a name,
 * alias and directives. users, missionList, the created, updated and deleted user fields and
 * StoredRecurrenceRule take a nested builder prepared by the caller. None of these methods passes
 * query arguments, and through StoredRecurrenceRule and ExceptionOccurrence the selection can nest
 * further.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    #region Main Class
    public class MissionListAssignmentTypeQueryBuilder : GraphQlQueryBuilder<MissionListAssignmentTypeQueryBuilder>
    {
        /// <summary>
        /// Shared by every instance through the static field and exposed read-only by AllFields.
        /// Four entries name WfmUserTypeQueryBuilder as their nested type, one names
        /// MissionListTypeQueryBuilder and one names
        /// StoredRecurrenceRuleMissionListTypeQueryBuilder; the other entries have no nested
        /// builder.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
            new FieldMetadata { Name = "_id", IsComplex = true },
            new FieldMetadata { Name = "user_id", IsComplex = true },
            new FieldMetadata { Name = "users", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "missionList_id", IsComplex = true },
            new FieldMetadata { Name = "missionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "createdAt" },
            new FieldMetadata { Name = "updatedAt" },
            new FieldMetadata { Name = "deletedAt" },
            new FieldMetadata { Name = "org_id" },
            new FieldMetadata { Name = "createdBy" },
            new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "updatedBy" },
            new FieldMetadata { Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "deletedBy" },
            new FieldMetadata { Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "isDeleted" },
            new FieldMetadata { Name = "isAllDay" },
            new FieldMetadata { Name = "startTime", IsComplex = true },
            new FieldMetadata { Name = "endTime", IsComplex = true },
            new FieldMetadata { Name = "StoredRecurrenceRule", IsComplex = true, QueryBuilderType = typeof(StoredRecurrenceRuleMissionListTypeQueryBuilder) }
        };

        /// <summary>
        /// Type name string this builder reports to its base class.
        /// </summary>
        protected override string TypeName => "MissionListAssignmentType";

        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Has no constructor parameters and passes null for both base arguments.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder() : base(null, null)
        {
        }

        #region Type WithX
        /// <summary>
        /// Adds _id as a scalar with the optional alias; the directive array always has two slots,
        /// include first, and either may be null.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        /// <summary>
        /// user_id is added only as a scalar value; the related user objects come from the users
        /// field, which WithUsers adds separately.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        /// <summary>
        /// The field is named users and takes a WfmUserTypeQueryBuilder for the nested selection,
        /// with no query arguments.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithUsers(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("users", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptUsers()
        {
            return ExceptField("users");
        }

        /// <summary>
        /// The literal here is spelled exactly as in the field table, capital L included, since the
        /// field is known only by this string.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithMissionListId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("missionList_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptMissionListId()
        {
            return ExceptField("missionList_id");
        }

        /// <summary>
        /// Takes a MissionListTypeQueryBuilder; selecting it together with missionList_id gives
        /// both the scalar id and the nested list object.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("missionList", alias, missionListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptMissionList()
        {
            return ExceptField("missionList");
        }

        /// <summary>
        /// createdAt, updatedAt and deletedAt are scalars with no nested builder, unlike the
        /// createdUser, updatedUser and deletedUser object fields.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }

        public MissionListAssignmentTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }

        public MissionListAssignmentTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField("deletedAt");
        }

        /// <summary>
        /// org_id is selected as a scalar with no arguments, as is every field in this builder.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        /// <summary>
        /// createdBy gives only the scalar value; the nested user comes from WithCreatedUser below.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }

        /// <summary>
        /// A WfmUserTypeQueryBuilder instance is passed on each call, so createdUser, updatedUser
        /// and deletedUser can each select different user sub-fields.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }

        public MissionListAssignmentTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField("updatedBy");
        }

        public MissionListAssignmentTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField("updatedUser");
        }

        public MissionListAssignmentTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField("deletedBy");
        }

        public MissionListAssignmentTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField("deletedUser");
        }

        /// <summary>
        /// isDeleted is a scalar separate from deletedAt, deletedBy and deletedUser, and each of
        /// them needs its own With call.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField("isDeleted");
        }

        /// <summary>
        /// isAllDay, startTime and endTime follow the audit fields in the table, and all three are
        /// selected as scalars.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithIsAllDay(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isAllDay", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptIsAllDay()
        {
            return ExceptField("isAllDay");
        }

        /// <summary>
        /// startTime goes through WithScalarField with no nested builder.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithStartTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("startTime", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptStartTime()
        {
            return ExceptField("startTime");
        }

        /// <summary>
        /// endTime is added the same way as startTime, and each method names only its own field
        /// string.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithEndTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("endTime", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionListAssignmentTypeQueryBuilder ExceptEndTime()
        {
            return ExceptField("endTime");
        }

        /// <summary>
        /// The nested StoredRecurrenceRuleMissionListTypeQueryBuilder can in turn hold an
        /// ExceptionOccurrence selection. The chain is therefore built from the innermost builder
        /// outward and passed in here.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder WithStoredRecurrenceRule(StoredRecurrenceRuleMissionListTypeQueryBuilder storedRecurrenceRuleMissionListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("StoredRecurrenceRule", alias, storedRecurrenceRuleMissionListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        /// <summary>
        /// Last Except method, matching the last entry in the field table.
        /// </summary>
        public MissionListAssignmentTypeQueryBuilder ExceptStoredRecurrenceRule()
        {
            return ExceptField("StoredRecurrenceRule");
        }
        #endregion
    }
    #endregion Main Class

}
