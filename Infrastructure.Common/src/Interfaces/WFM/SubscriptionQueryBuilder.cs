/*
 * Builds the selection set for a GraphQL subscription operation whose root type is Subscription. A
 * caller creates the builder, optionally names the operation and adds parameters, then chains With
 * calls to select object fields. Each With call needs a child query builder that shapes that
 * field's own sub-selection, and may add an alias and include/skip directives. Each Except call
 * names the same field so it can be dropped from the selection. The static metadata table lists
 * all 57 fields with their child builder types, and each field's name string has to match across
 * its With method, its Except method and its metadata entry.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// A GraphQL query builder for the Subscription type.
    /// </summary>
    public class SubscriptionQueryBuilder : GraphQlQueryBuilder<SubscriptionQueryBuilder>
    {
        /// <summary>
        /// Schema type name reported to the base class. It is separate from the lowercase
        /// "subscription" operation keyword that the constructor passes, so changing one does not
        /// change the other.
        /// </summary>
        protected override string TypeName => "Subscription";

        /// <summary>
        /// Returns the one static metadata array whatever With or Except calls have been made.
        /// Every instance shares the same 57 entries, and this list describes the fields the type
        /// offers, not the fields a given instance has selected.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Fixes the operation kind to "subscription" for every instance. operationName defaults to
        /// null and is passed on unchanged, so leaving it out still yields a builder; the base
        /// class decides how a null name is rendered.
        /// </summary>
        public SubscriptionQueryBuilder(string operationName = null) : base("subscription", operationName)
        {
        }

        /// <summary>
        /// Generic over T so a parameter of any value type can be attached. The return type is
        /// SubscriptionQueryBuilder, so the call can sit in the middle of a fluent chain with the
        /// field methods.
        /// </summary>
        public SubscriptionQueryBuilder WithParameter<T>(GraphQlQueryParameter<T> parameter)
        {
            // All the work is done by the base's WithParameterInternal. Because the base is
            // generic over SubscriptionQueryBuilder, its result already has the derived type and
            // can be returned with no cast.
            return this.WithParameterInternal(parameter);
        }

        /// <summary>
        /// Template for every With method below: a required child builder for the field's
        /// sub-selection, plus an optional alias and optional include and skip directives, all
        /// defaulting to null. This field and the next three (New, Update, Delete) all take
        /// MissionListTypeQueryBuilder, in line with their metadata entries.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The literal is the schema-side field name sent to the server. The method name only
            // has to read well. The same text appears again in ExceptSubscriptionMissionList and
            // in AllFieldMetadata, so a rename has to touch all three places.
            const string fieldName = "SubscriptionMissionList";
            // The directive array always has two slots, include first and skip second, even when
            // both are null. With no directives given the call still passes { null, null }, and
            // the base class is left to deal with the null entries.
            return this.WithObjectField(fieldName, alias, missionListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithSubscriptionMissionList. It takes no builder or alias because it
        /// names only the field, and it returns the builder so the chain can go on.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionMissionList()
        {
            // The field name is written again as a literal here rather than shared with the const
            // in the With method. A typo in only one of the two would make With and Except refer
            // to different fields.
            return this.ExceptField("SubscriptionMissionList");
        }

        /// <summary>
        /// Same shape as WithSubscriptionMissionList. Only the schema field name differs; the child
        /// builder type is the same MissionListTypeQueryBuilder.
        /// </summary>
        public SubscriptionQueryBuilder WithNewMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewMissionList";
            // Passes alias through as given. With the default null, no alias is supplied for
            // NewMissionList.
            return this.WithObjectField(fieldName, alias, missionListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Names "NewMissionList", the same literal as the const in WithNewMissionList.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewMissionList()
        {
            return this.ExceptField("NewMissionList");
        }

        /// <summary>
        /// Selects UpdateMissionList, whose sub-selection is shaped by a
        /// MissionListTypeQueryBuilder supplied by the caller.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateMissionList";
            // include and skip are independent optional arguments, so either one, both or neither
            // can be supplied. Each one sits in its fixed slot of the two-element array.
            return this.WithObjectField(fieldName, alias, missionListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Pairs with WithUpdateMissionList through the literal "UpdateMissionList".
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateMissionList()
        {
            return this.ExceptField("UpdateMissionList");
        }

        /// <summary>
        /// Last of the four MissionList fields. Like the others it needs a
        /// MissionListTypeQueryBuilder even when only a few sub-fields are wanted.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteMissionList";
            return this.WithObjectField(fieldName, alias, missionListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Names "DeleteMissionList" for exclusion. The string must stay equal to the const two
        /// methods above and to the metadata entry.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteMissionList()
        {
            return this.ExceptField("DeleteMissionList");
        }

        /// <summary>
        /// Opens the MissionListAssignment group of four fields (Subscription, New, Update,
        /// Delete). All four take a MissionListAssignmentTypeQueryBuilder for their sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionMissionListAssignment(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Schema field name for this member. It is the longest name in the group and it is
            // also the one listed as the fifth entry of AllFieldMetadata.
            const string fieldName = "SubscriptionMissionListAssignment";
            return this.WithObjectField(fieldName, alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Names "SubscriptionMissionListAssignment", matching the With method above.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionMissionListAssignment()
        {
            return this.ExceptField("SubscriptionMissionListAssignment");
        }

        /// <summary>
        /// Same parameter list as the other assignment fields. Only the field name
        /// "NewMissionListAssignment" changes.
        /// </summary>
        public SubscriptionQueryBuilder WithNewMissionListAssignment(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewMissionListAssignment";
            return this.WithObjectField(fieldName, alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewMissionListAssignment.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewMissionListAssignment()
        {
            return this.ExceptField("NewMissionListAssignment");
        }

        /// <summary>
        /// Selects UpdateMissionListAssignment with the caller's
        /// MissionListAssignmentTypeQueryBuilder as its sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateMissionListAssignment(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateMissionListAssignment";
            return this.WithObjectField(fieldName, alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateMissionListAssignment.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateMissionListAssignment()
        {
            return this.ExceptField("UpdateMissionListAssignment");
        }

        /// <summary>
        /// Final member of the MissionListAssignment group.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteMissionListAssignment(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteMissionListAssignment";
            return this.WithObjectField(fieldName, alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteMissionListAssignment.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteMissionListAssignment()
        {
            return this.ExceptField("DeleteMissionListAssignment");
        }

        /// <summary>
        /// SubscriptionMission takes a MissionTemplateTypeQueryBuilder rather than a
        /// MissionTypeQueryBuilder. The same holds for NewMission and for the metadata entries of
        /// both fields, so the child builder type follows the metadata and not the field name.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionMission(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Field name "SubscriptionMission". It is distinct from "SubscriptionMissionTemplate"
            // further down, even though both take the same child builder type.
            const string fieldName = "SubscriptionMission";
            return this.WithObjectField(fieldName, alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithSubscriptionMission.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionMission()
        {
            return this.ExceptField("SubscriptionMission");
        }

        /// <summary>
        /// Like SubscriptionMission, NewMission is declared here and in metadata with
        /// MissionTemplateTypeQueryBuilder. Passing a MissionTypeQueryBuilder will not compile.
        /// </summary>
        public SubscriptionQueryBuilder WithNewMission(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewMission";
            return this.WithObjectField(fieldName, alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewMission.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewMission()
        {
            return this.ExceptField("NewMission");
        }

        /// <summary>
        /// From this field on, the Mission group switches to MissionTypeQueryBuilder.
        /// UpdateMission, DeleteMission and NewMissionWithoutTemplate all use it, and their
        /// metadata entries agree.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateMission(MissionTypeQueryBuilder missionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateMission";
            return this.WithObjectField(fieldName, alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateMission.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateMission()
        {
            return this.ExceptField("UpdateMission");
        }

        /// <summary>
        /// Takes a MissionTypeQueryBuilder, matching UpdateMission rather than NewMission.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteMission(MissionTypeQueryBuilder missionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteMission";
            return this.WithObjectField(fieldName, alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteMission.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteMission()
        {
            return this.ExceptField("DeleteMission");
        }

        /// <summary>
        /// NewMissionWithoutTemplate is the third field that uses MissionTypeQueryBuilder. In
        /// AllFieldMetadata it comes straight after DeleteMission.
        /// </summary>
        public SubscriptionQueryBuilder WithNewMissionWithoutTemplate(MissionTypeQueryBuilder missionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewMissionWithoutTemplate";
            return this.WithObjectField(fieldName, alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewMissionWithoutTemplate.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewMissionWithoutTemplate()
        {
            return this.ExceptField("NewMissionWithoutTemplate");
        }

        /// <summary>
        /// Opens the MissionTemplate group. All four of its fields (Subscription, New, Update,
        /// Delete) use MissionTemplateTypeQueryBuilder.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionMissionTemplate(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "SubscriptionMissionTemplate";
            return this.WithObjectField(fieldName, alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithSubscriptionMissionTemplate.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionMissionTemplate()
        {
            return this.ExceptField("SubscriptionMissionTemplate");
        }

        /// <summary>
        /// Selects NewMissionTemplate. Note that NewMission above takes the same child builder type
        /// under a different field name.
        /// </summary>
        public SubscriptionQueryBuilder WithNewMissionTemplate(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewMissionTemplate";
            return this.WithObjectField(fieldName, alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewMissionTemplate.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewMissionTemplate()
        {
            return this.ExceptField("NewMissionTemplate");
        }

        /// <summary>
        /// Selects UpdateMissionTemplate with a MissionTemplateTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateMissionTemplate(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateMissionTemplate";
            return this.WithObjectField(fieldName, alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateMissionTemplate.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateMissionTemplate()
        {
            return this.ExceptField("UpdateMissionTemplate");
        }

        /// <summary>
        /// Closes the MissionTemplate group.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteMissionTemplate(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteMissionTemplate";
            return this.WithObjectField(fieldName, alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteMissionTemplate.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteMissionTemplate()
        {
            return this.ExceptField("DeleteMissionTemplate");
        }

        /// <summary>
        /// The C# name uses "Wfm", but the string sent is "AddWFMUser" in upper case. Example:
        /// calling WithAddWfmUser(b) selects the field AddWFMUser, and the capitalisation of the
        /// const is what has to match the schema.
        /// </summary>
        public SubscriptionQueryBuilder WithAddWfmUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Upper-case "WFM" here has to match both ExceptAddWfmUser and the metadata entry
            // exactly, since field names are compared as strings.
            const string fieldName = "AddWFMUser";
            return this.WithObjectField(fieldName, alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Names "AddWFMUser", not "AddWfmUser"; the method name's casing is not what is sent.
        /// </summary>
        public SubscriptionQueryBuilder ExceptAddWfmUser()
        {
            return this.ExceptField("AddWFMUser");
        }

        /// <summary>
        /// Second of three user fields sharing WfmUserTypeQueryBuilder. The third, DeleteWFMUser,
        /// appears further down after NewReport rather than next to this one.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateWfmUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateWFMUser";
            return this.WithObjectField(fieldName, alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateWfmUser, naming "UpdateWFMUser".
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateWfmUser()
        {
            return this.ExceptField("UpdateWFMUser");
        }

        /// <summary>
        /// The Incidence fields split across two builder types. SubscriptionIncidence and the three
        /// SingleIncidence fields take IncidenceTypesOutputPairQueryBuilder, while DeleteIncidence
        /// takes IncidenceTypeQueryBuilder.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionIncidence(IncidenceTypesOutputPairQueryBuilder incidenceTypesOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "SubscriptionIncidence";
            return this.WithObjectField(fieldName, alias, incidenceTypesOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithSubscriptionIncidence.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionIncidence()
        {
            return this.ExceptField("SubscriptionIncidence");
        }

        /// <summary>
        /// Uses IncidenceTypesOutputPairQueryBuilder, the same as SubscriptionIncidence.
        /// </summary>
        public SubscriptionQueryBuilder WithNewSingleIncidence(IncidenceTypesOutputPairQueryBuilder incidenceTypesOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewSingleIncidence";
            return this.WithObjectField(fieldName, alias, incidenceTypesOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewSingleIncidence.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewSingleIncidence()
        {
            return this.ExceptField("NewSingleIncidence");
        }

        /// <summary>
        /// Selects UpdateSingleIncidence with an IncidenceTypesOutputPairQueryBuilder
        /// sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateSingleIncidence(IncidenceTypesOutputPairQueryBuilder incidenceTypesOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateSingleIncidence";
            return this.WithObjectField(fieldName, alias, incidenceTypesOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateSingleIncidence.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateSingleIncidence()
        {
            return this.ExceptField("UpdateSingleIncidence");
        }

        /// <summary>
        /// DeleteSingleIncidence keeps the output-pair builder. DeleteIncidence, right below, does
        /// not.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteSingleIncidence(IncidenceTypesOutputPairQueryBuilder incidenceTypesOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteSingleIncidence";
            return this.WithObjectField(fieldName, alias, incidenceTypesOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteSingleIncidence.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteSingleIncidence()
        {
            return this.ExceptField("DeleteSingleIncidence");
        }

        /// <summary>
        /// This is the only field that takes IncidenceTypeQueryBuilder, and its metadata entry
        /// records that same type.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteIncidence(IncidenceTypeQueryBuilder incidenceTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteIncidence";
            return this.WithObjectField(fieldName, alias, incidenceTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteIncidence.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteIncidence()
        {
            return this.ExceptField("DeleteIncidence");
        }

        /// <summary>
        /// NewReport is the only Report field on this type, and ReportTypeQueryBuilder is used by
        /// no other member.
        /// </summary>
        public SubscriptionQueryBuilder WithNewReport(ReportTypeQueryBuilder reportTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewReport";
            return this.WithObjectField(fieldName, alias, reportTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewReport.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewReport()
        {
            return this.ExceptField("NewReport");
        }

        /// <summary>
        /// Third WfmUser field. As with the other two, the method says "Wfm" while the sent name is
        /// "DeleteWFMUser".
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteWfmUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteWFMUser";
            return this.WithObjectField(fieldName, alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Names "DeleteWFMUser" with upper-case WFM, matching the const in WithDeleteWfmUser.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteWfmUser()
        {
            return this.ExceptField("DeleteWFMUser");
        }

        /// <summary>
        /// Opens the MissionAssignment group of four fields, all using
        /// MissionAssignmentTypeQueryBuilder. Do not confuse it with the MissionListAssignment
        /// group above, which uses a different builder type.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionMissionAssignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "SubscriptionMissionAssignment";
            return this.WithObjectField(fieldName, alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithSubscriptionMissionAssignment.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionMissionAssignment()
        {
            return this.ExceptField("SubscriptionMissionAssignment");
        }

        /// <summary>
        /// Selects NewMissionAssignment with a MissionAssignmentTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithNewMissionAssignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewMissionAssignment";
            return this.WithObjectField(fieldName, alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewMissionAssignment.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewMissionAssignment()
        {
            return this.ExceptField("NewMissionAssignment");
        }

        /// <summary>
        /// Selects UpdateMissionAssignment with a MissionAssignmentTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateMissionAssignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateMissionAssignment";
            return this.WithObjectField(fieldName, alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateMissionAssignment.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateMissionAssignment()
        {
            return this.ExceptField("UpdateMissionAssignment");
        }

        /// <summary>
        /// Closes the MissionAssignment group.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteMissionAssignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteMissionAssignment";
            return this.WithObjectField(fieldName, alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteMissionAssignment.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteMissionAssignment()
        {
            return this.ExceptField("DeleteMissionAssignment");
        }

        /// <summary>
        /// The Location group has three fields (Subscription, New, Delete) and no Update member,
        /// both here and in metadata. All three take LocationTypeQueryBuilder.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionLocation(LocationTypeQueryBuilder locationTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "SubscriptionLocation";
            return this.WithObjectField(fieldName, alias, locationTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithSubscriptionLocation.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionLocation()
        {
            return this.ExceptField("SubscriptionLocation");
        }

        /// <summary>
        /// Selects NewLocation with a LocationTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithNewLocation(LocationTypeQueryBuilder locationTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewLocation";
            return this.WithObjectField(fieldName, alias, locationTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewLocation.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewLocation()
        {
            return this.ExceptField("NewLocation");
        }

        /// <summary>
        /// Last Location field. The metadata entry after it moves on to the OrderType fields.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteLocation(LocationTypeQueryBuilder locationTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteLocation";
            return this.WithObjectField(fieldName, alias, locationTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteLocation.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteLocation()
        {
            return this.ExceptField("DeleteLocation");
        }

        /// <summary>
        /// OrderType fields take OrderedMissionTypeQueryBuilder, although their names mention only
        /// OrderType. This group also has Subscription, New and Delete but no Update.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionOrderType(OrderedMissionTypeQueryBuilder orderedMissionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "SubscriptionOrderType";
            return this.WithObjectField(fieldName, alias, orderedMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithSubscriptionOrderType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionOrderType()
        {
            return this.ExceptField("SubscriptionOrderType");
        }

        /// <summary>
        /// Selects NewOrderType with an OrderedMissionTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithNewOrderType(OrderedMissionTypeQueryBuilder orderedMissionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewOrderType";
            return this.WithObjectField(fieldName, alias, orderedMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewOrderType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewOrderType()
        {
            return this.ExceptField("NewOrderType");
        }

        /// <summary>
        /// Closes the OrderType group.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteOrderType(OrderedMissionTypeQueryBuilder orderedMissionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteOrderType";
            return this.WithObjectField(fieldName, alias, orderedMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteOrderType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteOrderType()
        {
            return this.ExceptField("DeleteOrderType");
        }

        /// <summary>
        /// QuestionOrderType fields use OrderedQuestionTypeQueryBuilder, not the
        /// OrderedMissionTypeQueryBuilder of the plain OrderType group. This group has New, Update
        /// and Delete and no Subscription member.
        /// </summary>
        public SubscriptionQueryBuilder WithNewQuestionOrderType(OrderedQuestionTypeQueryBuilder orderedQuestionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewQuestionOrderType";
            return this.WithObjectField(fieldName, alias, orderedQuestionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewQuestionOrderType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewQuestionOrderType()
        {
            return this.ExceptField("NewQuestionOrderType");
        }

        /// <summary>
        /// Selects UpdateQuestionOrderType with an OrderedQuestionTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateQuestionOrderType(OrderedQuestionTypeQueryBuilder orderedQuestionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateQuestionOrderType";
            return this.WithObjectField(fieldName, alias, orderedQuestionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateQuestionOrderType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateQuestionOrderType()
        {
            return this.ExceptField("UpdateQuestionOrderType");
        }

        /// <summary>
        /// Closes the QuestionOrderType group.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteQuestionOrderType(OrderedQuestionTypeQueryBuilder orderedQuestionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteQuestionOrderType";
            return this.WithObjectField(fieldName, alias, orderedQuestionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteQuestionOrderType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteQuestionOrderType()
        {
            return this.ExceptField("DeleteQuestionOrderType");
        }

        /// <summary>
        /// The Question group lists Update before New, both here and in AllFieldMetadata. All three
        /// of its fields take QuestionTypeQueryBuilder.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateQuestion";
            return this.WithObjectField(fieldName, alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateQuestion.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateQuestion()
        {
            return this.ExceptField("UpdateQuestion");
        }

        /// <summary>
        /// Selects NewQuestion. It sits second in this group, after UpdateQuestion.
        /// </summary>
        public SubscriptionQueryBuilder WithNewQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewQuestion";
            return this.WithObjectField(fieldName, alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewQuestion.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewQuestion()
        {
            return this.ExceptField("NewQuestion");
        }

        /// <summary>
        /// Selects DeleteQuestion with a QuestionTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteQuestion";
            return this.WithObjectField(fieldName, alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteQuestion.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteQuestion()
        {
            return this.ExceptField("DeleteQuestion");
        }

        /// <summary>
        /// The CheckList group has New, Update and Delete, all using CheckListTypeQueryBuilder.
        /// </summary>
        public SubscriptionQueryBuilder WithNewCheckList(CheckListTypeQueryBuilder checkListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewCheckList";
            return this.WithObjectField(fieldName, alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewCheckList.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewCheckList()
        {
            return this.ExceptField("NewCheckList");
        }

        /// <summary>
        /// Selects UpdateCheckList with a CheckListTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateCheckList(CheckListTypeQueryBuilder checkListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateCheckList";
            return this.WithObjectField(fieldName, alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateCheckList.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateCheckList()
        {
            return this.ExceptField("UpdateCheckList");
        }

        /// <summary>
        /// Closes the CheckList group.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteCheckList(CheckListTypeQueryBuilder checkListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteCheckList";
            return this.WithObjectField(fieldName, alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteCheckList.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteCheckList()
        {
            return this.ExceptField("DeleteCheckList");
        }

        /// <summary>
        /// The method drops the underscore, but the field sent is "All_Event". Example:
        /// WithAllEvent(b, alias: "events") passes the name All_Event, the alias "events" and the
        /// array { null, null }.
        /// </summary>
        public SubscriptionQueryBuilder WithAllEvent(EventTypeQueryBuilder eventTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The underscore in "All_Event" is part of the schema name and has to be kept here, in
            // ExceptAllEvent and in the metadata entry.
            const string fieldName = "All_Event";
            return this.WithObjectField(fieldName, alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Names "All_Event" with its underscore, not "AllEvent".
        /// </summary>
        public SubscriptionQueryBuilder ExceptAllEvent()
        {
            return this.ExceptField("All_Event");
        }

        /// <summary>
        /// TagsUpdated is a single field with its own builder type, TagsTypeQueryBuilder, and has
        /// no New or Delete counterpart on this type.
        /// </summary>
        public SubscriptionQueryBuilder WithTagsUpdated(TagsTypeQueryBuilder tagsTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "TagsUpdated";
            return this.WithObjectField(fieldName, alias, tagsTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithTagsUpdated.
        /// </summary>
        public SubscriptionQueryBuilder ExceptTagsUpdated()
        {
            return this.ExceptField("TagsUpdated");
        }

        /// <summary>
        /// The Leave group has New, Update and Delete, all using LeaveTypeQueryBuilder.
        /// </summary>
        public SubscriptionQueryBuilder WithNewLeave(LeaveTypeQueryBuilder leaveTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewLeave";
            return this.WithObjectField(fieldName, alias, leaveTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewLeave.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewLeave()
        {
            return this.ExceptField("NewLeave");
        }

        /// <summary>
        /// Selects UpdateLeave with a LeaveTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateLeave(LeaveTypeQueryBuilder leaveTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateLeave";
            return this.WithObjectField(fieldName, alias, leaveTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateLeave.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateLeave()
        {
            return this.ExceptField("UpdateLeave");
        }

        /// <summary>
        /// Closes the Leave group.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteLeave(LeaveTypeQueryBuilder leaveTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteLeave";
            return this.WithObjectField(fieldName, alias, leaveTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteLeave.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteLeave()
        {
            return this.ExceptField("DeleteLeave");
        }

        /// <summary>
        /// The RequestType group has Subscription, New and Delete with no Update, all using
        /// RequestTypeQueryBuilder.
        /// </summary>
        public SubscriptionQueryBuilder WithSubscriptionRequestType(RequestTypeQueryBuilder requestTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "SubscriptionRequestType";
            return this.WithObjectField(fieldName, alias, requestTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithSubscriptionRequestType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptSubscriptionRequestType()
        {
            return this.ExceptField("SubscriptionRequestType");
        }

        /// <summary>
        /// Selects NewRequestType with a RequestTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithNewRequestType(RequestTypeQueryBuilder requestTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewRequestType";
            return this.WithObjectField(fieldName, alias, requestTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewRequestType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewRequestType()
        {
            return this.ExceptField("NewRequestType");
        }

        /// <summary>
        /// Closes the RequestType group.
        /// </summary>
        public SubscriptionQueryBuilder WithDeleteRequestType(RequestTypeQueryBuilder requestTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "DeleteRequestType";
            return this.WithObjectField(fieldName, alias, requestTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithDeleteRequestType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptDeleteRequestType()
        {
            return this.ExceptField("DeleteRequestType");
        }

        /// <summary>
        /// The LoneWorker fields take builders whose names start with "Lw". LoneWorkerType uses
        /// LwUserProfileTypeQueryBuilder and has only New and Update members.
        /// </summary>
        public SubscriptionQueryBuilder WithNewLoneWorkerType(LwUserProfileTypeQueryBuilder lwUserProfileTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewLoneWorkerType";
            return this.WithObjectField(fieldName, alias, lwUserProfileTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewLoneWorkerType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewLoneWorkerType()
        {
            return this.ExceptField("NewLoneWorkerType");
        }

        /// <summary>
        /// Selects UpdateLoneWorkerType with an LwUserProfileTypeQueryBuilder sub-selection.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateLoneWorkerType(LwUserProfileTypeQueryBuilder lwUserProfileTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateLoneWorkerType";
            return this.WithObjectField(fieldName, alias, lwUserProfileTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateLoneWorkerType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateLoneWorkerType()
        {
            return this.ExceptField("UpdateLoneWorkerType");
        }

        /// <summary>
        /// Tracking-data fields use LwTrackingDataTypeQueryBuilder, not the profile builder of the
        /// LoneWorkerType pair above.
        /// </summary>
        public SubscriptionQueryBuilder WithNewLoneWorkerTrackingDataType(LwTrackingDataTypeQueryBuilder lwTrackingDataTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "NewLoneWorkerTrackingDataType";
            return this.WithObjectField(fieldName, alias, lwTrackingDataTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithNewLoneWorkerTrackingDataType.
        /// </summary>
        public SubscriptionQueryBuilder ExceptNewLoneWorkerTrackingDataType()
        {
            return this.ExceptField("NewLoneWorkerTrackingDataType");
        }

        /// <summary>
        /// Last field method. Its metadata entry is also the last element of AllFieldMetadata.
        /// </summary>
        public SubscriptionQueryBuilder WithUpdateLoneWorkerTrackingDataType(LwTrackingDataTypeQueryBuilder lwTrackingDataTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            const string fieldName = "UpdateLoneWorkerTrackingDataType";
            return this.WithObjectField(fieldName, alias, lwTrackingDataTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Counterpart of WithUpdateLoneWorkerTrackingDataType. It is the final Except method, so
        /// every one of the 57 fields has exactly one With/Except pair.
        /// </summary>
        public SubscriptionQueryBuilder ExceptUpdateLoneWorkerTrackingDataType()
        {
            return this.ExceptField("UpdateLoneWorkerTrackingDataType");
        }
        /// <summary>
        /// One entry per With/Except pair, in the same order as the methods. Every entry has
        /// IsComplex = true and a QueryBuilderType equal to the child builder type its With method
        /// accepts, so the type has no scalar fields. Adding a field means adding a With method, an
        /// Except method and an entry here, all with the same name string. Being static readonly,
        /// the array reference cannot be reassigned, but AllFields hands out the array itself.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
            new FieldMetadata { Name = "SubscriptionMissionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "NewMissionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateMissionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteMissionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "SubscriptionMissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "NewMissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateMissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteMissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "SubscriptionMission", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "NewMission", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateMission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteMission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "NewMissionWithoutTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "SubscriptionMissionTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "NewMissionTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateMissionTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteMissionTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "AddWFMUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateWFMUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "SubscriptionIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypesOutputPairQueryBuilder) },
            new FieldMetadata { Name = "NewSingleIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypesOutputPairQueryBuilder) },
            new FieldMetadata { Name = "UpdateSingleIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypesOutputPairQueryBuilder) },
            new FieldMetadata { Name = "DeleteSingleIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypesOutputPairQueryBuilder) },
            new FieldMetadata { Name = "DeleteIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypeQueryBuilder) },
            new FieldMetadata { Name = "NewReport", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteWFMUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "SubscriptionMissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "NewMissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateMissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteMissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "SubscriptionLocation", IsComplex = true, QueryBuilderType = typeof(LocationTypeQueryBuilder) },
            new FieldMetadata { Name = "NewLocation", IsComplex = true, QueryBuilderType = typeof(LocationTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteLocation", IsComplex = true, QueryBuilderType = typeof(LocationTypeQueryBuilder) },
            new FieldMetadata { Name = "SubscriptionOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "NewOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "NewQuestionOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedQuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateQuestionOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedQuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteQuestionOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedQuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateQuestion", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "NewQuestion", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteQuestion", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "NewCheckList", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateCheckList", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteCheckList", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "All_Event", IsComplex = true, QueryBuilderType = typeof(EventTypeQueryBuilder) },
            new FieldMetadata { Name = "TagsUpdated", IsComplex = true, QueryBuilderType = typeof(TagsTypeQueryBuilder) },
            new FieldMetadata { Name = "NewLeave", IsComplex = true, QueryBuilderType = typeof(LeaveTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateLeave", IsComplex = true, QueryBuilderType = typeof(LeaveTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteLeave", IsComplex = true, QueryBuilderType = typeof(LeaveTypeQueryBuilder) },
            new FieldMetadata { Name = "SubscriptionRequestType", IsComplex = true, QueryBuilderType = typeof(RequestTypeQueryBuilder) },
            new FieldMetadata { Name = "NewRequestType", IsComplex = true, QueryBuilderType = typeof(RequestTypeQueryBuilder) },
            new FieldMetadata { Name = "DeleteRequestType", IsComplex = true, QueryBuilderType = typeof(RequestTypeQueryBuilder) },
            new FieldMetadata { Name = "NewLoneWorkerType", IsComplex = true, QueryBuilderType = typeof(LwUserProfileTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateLoneWorkerType", IsComplex = true, QueryBuilderType = typeof(LwUserProfileTypeQueryBuilder) },
            new FieldMetadata { Name = "NewLoneWorkerTrackingDataType", IsComplex = true, QueryBuilderType = typeof(LwTrackingDataTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateLoneWorkerTrackingDataType", IsComplex = true, QueryBuilderType = typeof(LwTrackingDataTypeQueryBuilder) }
        };
    }
}
