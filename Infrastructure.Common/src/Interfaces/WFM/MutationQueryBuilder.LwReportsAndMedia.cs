/*
 * Adds two mutation fields to the mutation builder, one for submitting a report and one for
 * acknowledging opened media, along with the metadata table that describes every mutation field.
 * WithAddLwReport and WithMediaOpenAck each turn their optional typed parameters into a list of
 * named arguments, in parameter order, skipping null ones. They then hand that list to the base
 * builder: the report as an object field whose sub-selection comes from the supplied
 * ReportTypeQueryBuilder, the acknowledgement as a scalar field. The Except methods remove a field
 * by the same schema name, and every method returns the builder for chaining.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public partial class MutationQueryBuilder : GraphQlQueryBuilder<MutationQueryBuilder>
    {
        /// <summary>
        /// The string keeps the schema's capitalisation, UpdateLWTrackingData, which matches its
        /// entry in AllFieldMetadata rather than the C# method name.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateLwTrackingData()
        {
            return ExceptField("UpdateLWTrackingData");
        }

           
        /// <summary>
        /// Adds the addLWReport mutation. The caller supplies the ReportTypeQueryBuilder that
        /// decides which fields of the returned report are read back. Every other parameter is
        /// optional and becomes an argument only when it is given. For example, passing only name
        /// and orgId yields two arguments, name then org_id, and the remaining parameters
        /// contribute nothing.
        /// </summary>
        public MutationQueryBuilder WithAddLwReport(
            ReportTypeQueryBuilder reportTypeQueryBuilder,            
            QueryBuilderParameter<string> name = default(QueryBuilderParameter<string>),
            QueryBuilderParameter<string> reportTime = default(QueryBuilderParameter<string>),
            QueryBuilderParameter<object> userMissionId = default(QueryBuilderParameter<object>),
            QueryBuilderParameter<object> userMissionListId = default(QueryBuilderParameter<object>),
            QueryBuilderParameter<Incidence?> reportsType = default(QueryBuilderParameter<Incidence?>),
            QueryBuilderParameter<string> incidence = default(QueryBuilderParameter<string>),
            QueryBuilderParameter<Priority?> priority = default(QueryBuilderParameter<Priority?>),
            QueryBuilderParameter<System.Collections.Generic.IEnumerable<LocationInputPair>> location = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<LocationInputPair>>),
            QueryBuilderParameter<System.Collections.Generic.IEnumerable<QrDetailInputPair>> qrDetail = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<QrDetailInputPair>>),
            QueryBuilderParameter<System.Collections.Generic.IEnumerable<NfcDetailInputPair>> nfcDetail = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<NfcDetailInputPair>>),
            QueryBuilderParameter<string> textData = default(QueryBuilderParameter<string>),
            QueryBuilderParameter<int?> orgId = default(QueryBuilderParameter<int?>),
            QueryBuilderParameter<object> missionAssignmentId = default(QueryBuilderParameter<object>),
            QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> uploadFile = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>>),
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null
        )
        {
            // Arguments are collected in the order of the checks below, so the list handed to the
            // base follows this sequence and not the order in which a caller names the parameters.
            var args = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            // Each check skips a parameter that is null, so only the arguments a caller supplies
            // are passed on; this lets one method cover any combination of them.
            if (name != null)
            {
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name});
            }

            if (reportTime != null)
            {
                // reportTime is passed as a string, and this method does not check its format.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportTime", ArgumentValue = reportTime});
            }

            if (userMissionId != null)
            {
                // The ArgumentName strings are the schema's argument names and differ in style
                // from the C# parameters (user_mission_id for userMissionId). The argument list
                // carries these strings, so they must not be renamed along with the parameters.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_mission_id", ArgumentValue = userMissionId});
            }

            if (userMissionListId != null)
            {
                // The mixed casing in user_missionList_id is part of the argument name and must be
                // kept exactly.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_missionList_id", ArgumentValue = userMissionListId});
            }

            if (reportsType != null)
            {
                // reportsType carries an Incidence value, while the separate incidence argument
                // below takes a string. The two are added independently, so either can be set
                // without the other.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportsType", ArgumentValue = reportsType});
            }

            if (incidence != null)
            {
                // incidence is a free string, unrelated to the Incidence enum used by reportsType
                // above.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "incidence", ArgumentValue = incidence});
            }

            if (priority != null)
            {
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "priority", ArgumentValue = priority});
            }

            if (location != null)
            {
                // Collection-valued arguments such as location are added as the whole
                // QueryBuilderParameter that wraps the sequence. A parameter wrapping an empty
                // sequence is not null, so it is still added.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "location", ArgumentValue = location});
            }

            if (qrDetail != null)
            {
                // QR_Detail and NFC_Detail keep their upper-case prefixes from the schema, while
                // the C# parameters use camelCase qrDetail and nfcDetail.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "QR_Detail", ArgumentValue = qrDetail});
            }

            if (nfcDetail != null)
            {
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "NFC_Detail", ArgumentValue = nfcDetail});
            }

            if (textData != null)
            {
                // textData is added as a string with no length or content check here.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "textData", ArgumentValue = textData});
            }

            if (orgId != null)
            {
                // orgId is typed as a nullable int, whereas the mission and user-mission
                // identifiers are typed as object, so whatever value a caller wraps for those is
                // passed on without type checking in this method.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId});
            }

            if (missionAssignmentId != null)
            {
                // mission_assignment_id follows the same snake_case schema naming as the other
                // identifiers.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_assignment_id", ArgumentValue = missionAssignmentId});
            }

            if (uploadFile != null)
            {
                // uploadFile is a sequence of object, so this method places no constraint on the
                // type of each file entry.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "uploadFile", ArgumentValue = uploadFile});
            }

            // addLWReport returns a report, so it is added as an object field using the caller's
            // sub-selection. The directive array always has two slots, include then skip, and
            // either slot may be null because both parameters default to null.
            return WithObjectField("addLWReport", alias, reportTypeQueryBuilder, new GraphQlDirective[] { include, skip }, args);
        }

        /// <summary>
        /// Removes addLWReport using the same schema name that WithAddLwReport uses, so the two
        /// stay paired.
        /// </summary>
        public MutationQueryBuilder ExceptAddLwReport()
        {
            return ExceptField("addLWReport");
        }

        /// <summary>
        /// Adds the MediaOpenAck mutation, which returns a scalar and so takes no sub-selection
        /// builder. Its four optional arguments follow the same rule as in WithAddLwReport: only
        /// non-null ones are added, in the order checked below. For example, setting status and
        /// mediaId gives status then media_id.
        /// </summary>
        public MutationQueryBuilder WithMediaOpenAck(
            QueryBuilderParameter<MediaOpenAckEnum?> status = default(QueryBuilderParameter<MediaOpenAckEnum?>),
            QueryBuilderParameter<object> time = default(QueryBuilderParameter<object>),
            QueryBuilderParameter<string> mediaId = default(QueryBuilderParameter<string>),
            QueryBuilderParameter<object> userMissionId = default(QueryBuilderParameter<object>),
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null
        )
        {
            var args = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            if (status != null)
            {
                // status takes a nullable MediaOpenAckEnum, and time and userMissionId are typed
                // as object, so only status is constrained to a fixed set of values here.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "status", ArgumentValue = status});
            }

            if (time != null)
            {
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "time", ArgumentValue = time});
            }

            if (mediaId != null)
            {
                // The schema name is media_id in snake_case, unlike the mediaId parameter.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "media_id", ArgumentValue = mediaId});
            }

            if (userMissionId != null)
            {
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_mission_id", ArgumentValue = userMissionId});
            }

            // Passes the argument list to WithScalarField, which matches the MediaOpenAck entry in
            // AllFieldMetadata: that entry has no IsComplex flag and no builder type.
            return WithScalarField("MediaOpenAck", alias, new GraphQlDirective[] { include, skip }, args);
        }

        /// <summary>
        /// The capitalised name must match the one WithMediaOpenAck uses to add the field.
        /// </summary>
        public MutationQueryBuilder ExceptMediaOpenAck()
        {
            return ExceptField("MediaOpenAck");
        }

        /// <summary>
        /// Describes the mutation fields, one entry per field by schema name. Each entry flagged
        /// IsComplex names the query builder type that selects fields on its result. Examples are
        /// ReportTypeQueryBuilder for addLWReport and the clock-in, clock-out and break entries,
        /// CleanupDetailTypeQueryBuilder for MongoCleanup, and UserLoginOutputTypeQueryBuilder for
        /// wfmUserLogin and loginWithIMSI. MediaOpenAck is the only entry without the flag. Names
        /// keep the schema's mixed casing (UpdateOrderType, AddLWUserProfile, softDeleteLocation),
        /// and the With and Except methods pass these same strings.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata { Name = "addMissionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "updateMissionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteMissionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "addMissionTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "updateMissionTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteMissionTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "addQuestion", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "updateQuestion", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteQuestion", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "addReport", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "updateReport", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteReport", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "addMission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "updateMission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteMission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "addMissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "updateMissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteMissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "addCheckList", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "updateCheckList", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteCheckList", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "addDailyUserChecklist", IsComplex = true, QueryBuilderType = typeof(DailyUserChecklistTypeQueryBuilder) },
            new FieldMetadata { Name = "updateDailyUserChecklist", IsComplex = true, QueryBuilderType = typeof(DailyUserChecklistTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteDailyUserChecklist", IsComplex = true, QueryBuilderType = typeof(DailyUserChecklistTypeQueryBuilder) },
            new FieldMetadata { Name = "addDailyReportChecklist", IsComplex = true, QueryBuilderType = typeof(DailyReportCheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "updateWfmUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteWfmUserbyID", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteWfmUserbyUserID", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "wfmUserLogin", IsComplex = true, QueryBuilderType = typeof(UserLoginOutputTypeQueryBuilder) },
            new FieldMetadata { Name = "refreshToken", IsComplex = true, QueryBuilderType = typeof(RefreshTokenOutputTypeQueryBuilder) },
            new FieldMetadata { Name = "mongoUserMapwithOracle", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "loginWithIMSI", IsComplex = true, QueryBuilderType = typeof(UserLoginOutputTypeQueryBuilder) },
            new FieldMetadata { Name = "updateUserMissionList", IsComplex = true, QueryBuilderType = typeof(UserMissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "startMissionList", IsComplex = true, QueryBuilderType = typeof(UserMissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "endMissionList", IsComplex = true, QueryBuilderType = typeof(UserMissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "UserClockIn", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "UserClockOut", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "UserBreakStart", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "UserBreakEnd", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "updateUserMission", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteUserMission", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "startUserMission", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "endUserMission", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "AddApiVersion", IsComplex = true, QueryBuilderType = typeof(ApiVersionTypeQueryBuilder) },
            new FieldMetadata { Name = "MongoCleanup", IsComplex = true, QueryBuilderType = typeof(CleanupDetailTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteUserMission", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteUserMissionList", IsComplex = true, QueryBuilderType = typeof(UserMissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteWfmUserbyID", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteWfmUserbyUserID", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteDailyUserChecklist", IsComplex = true, QueryBuilderType = typeof(DailyUserChecklistTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteCheckList", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteMissionListAssignment", IsComplex = true, QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteMission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteReport", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteMissionTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteQuestion", IsComplex = true, QueryBuilderType = typeof(QuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteMissionList", IsComplex = true, QueryBuilderType = typeof(MissionListTypeQueryBuilder) },
            new FieldMetadata { Name = "addSingleIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypesOutputPairQueryBuilder) },
            new FieldMetadata { Name = "updateSingleIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypesOutputPairQueryBuilder) },
            new FieldMetadata { Name = "deleteIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteSingleIncidence", IsComplex = true, QueryBuilderType = typeof(IncidenceTypesOutputPairQueryBuilder) },
            new FieldMetadata { Name = "addSingleTagSuggestion", IsComplex = true, QueryBuilderType = typeof(TagSuggestionsTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteTagSuggestions", IsComplex = true, QueryBuilderType = typeof(TagSuggestionsTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteSingleTagSuggestion", IsComplex = true, QueryBuilderType = typeof(TagSuggestionsTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteApiVersion", IsComplex = true, QueryBuilderType = typeof(ApiVersionTypeQueryBuilder) },
            new FieldMetadata { Name = "addMissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "updateMissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteMissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "softdeleteMissionAssignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) },
            new FieldMetadata { Name = "addLocation", IsComplex = true, QueryBuilderType = typeof(LocationTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteLocation", IsComplex = true, QueryBuilderType = typeof(LocationTypeQueryBuilder) },
            new FieldMetadata { Name = "addMissionWithoutTemplate", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder) },
            new FieldMetadata { Name = "softDeleteLocation", IsComplex = true, QueryBuilderType = typeof(LocationTypeQueryBuilder) },
            new FieldMetadata { Name = "addOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedMissionTypeQueryBuilder) },
            new FieldMetadata { Name = "addQuestionOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedQuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "updateQuestionOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedQuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteQuestionOrderType", IsComplex = true, QueryBuilderType = typeof(OrderedQuestionTypeQueryBuilder) },
            new FieldMetadata { Name = "addLeave", IsComplex = true, QueryBuilderType = typeof(LeaveTypeQueryBuilder) },
            new FieldMetadata { Name = "updateLeave", IsComplex = true, QueryBuilderType = typeof(LeaveTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteLeave", IsComplex = true, QueryBuilderType = typeof(LeaveTypeQueryBuilder) },
            new FieldMetadata { Name = "cancelLeave", IsComplex = true, QueryBuilderType = typeof(LeaveTypeQueryBuilder) },
            new FieldMetadata { Name = "addRequestType", IsComplex = true, QueryBuilderType = typeof(RequestTypeQueryBuilder) },
            new FieldMetadata { Name = "updateRequestType", IsComplex = true, QueryBuilderType = typeof(RequestTypeQueryBuilder) },
            new FieldMetadata { Name = "deleteRequestType", IsComplex = true, QueryBuilderType = typeof(RequestTypeQueryBuilder) },
            new FieldMetadata { Name = "AddLWUserProfile", IsComplex = true, QueryBuilderType = typeof(LwUserProfileTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateLWUserProfile", IsComplex = true, QueryBuilderType = typeof(LwUserProfileTypeQueryBuilder) },
            new FieldMetadata { Name = "AddLWTrackingData", IsComplex = true, QueryBuilderType = typeof(LwTrackingDataTypeQueryBuilder) },
            new FieldMetadata { Name = "UpdateLWTrackingData", IsComplex = true, QueryBuilderType = typeof(LwTrackingDataTypeQueryBuilder) },
            new FieldMetadata { Name = "addLWReport", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
            new FieldMetadata { Name = "MediaOpenAck" }
        };
    }
}
