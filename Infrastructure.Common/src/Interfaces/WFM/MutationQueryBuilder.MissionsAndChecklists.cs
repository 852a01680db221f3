/*
 * Adds and removes the mission, mission-list-assignment, checklist and daily-user-checklist fields
 * of a GraphQL mutation builder. Each With method collects its arguments as name/value pairs, then
 * passes that list to WithObjectField from the generic base. The list holds every required
 * argument and each optional one only when its parameter is non-null. WithObjectField also
 * receives the field name, the alias, a sub-builder that selects fields of the returned object,
 * and the include and skip directives. Each Except method passes the same field name to
 * ExceptField. These methods keep no state of their own; what they build lives in the base
 * builder.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    #pragma warning disable
    public partial class MutationQueryBuilder : GraphQlQueryBuilder<MutationQueryBuilder>
    {
        /// <summary>
        /// Adds an addMission field whose returned mission is shaped by missionTypeQueryBuilder.
        /// name and missionTemplateId are added with no null check. The nine optional argument
        /// parameters are added only when non-null, so leaving one at its default leaves that
        /// argument out of the list. For example, passing only name, missionTemplateId and duration
        /// = 30 yields three entries in this order: name, mission_template_id, duration.
        /// </summary>
        public MutationQueryBuilder WithAddMission(MissionTypeQueryBuilder missionTypeQueryBuilder, QueryBuilderParameter<string> name, QueryBuilderParameter<object> missionTemplateId, QueryBuilderParameter<string> description = null, QueryBuilderParameter<object> checklistId = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<int?> duration = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<LocationInputPair>> location = null, QueryBuilderParameter<string> prQrCode = null, QueryBuilderParameter<string> nfc = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> tags = null, QueryBuilderParameter<int?> orgId = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            // Holds the argument list handed to WithObjectField; its order is the order of the Add
            // calls below, not the order the caller passed parameters.
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc;
            // Receives the builder returned by WithObjectField so it can be returned for chaining.
            MutationQueryBuilder es;
            vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            // Required argument, added before any check, so a null passed here still produces an
            // entry.
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
            // Each optional argument follows this pattern: a null parameter means the argument is
            // left out of the list entirely.
            if(description != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description });
            }

            // mission_template_id is required but is added after the optional description, so
            // required and optional entries are interleaved in the list.
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_template_id", ArgumentValue = missionTemplateId });
            if(checklistId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_id", ArgumentValue = checklistId });
            }

            if(startTime != null)
            {
                // The string is passed through as given; this builder does not check its format.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime });
            }

            if(duration != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "duration", ArgumentValue = duration });
            }

            if(location != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "location", ArgumentValue = location });
            }

            if(prQrCode != null)
            {
                // The string literal, not the C# parameter name, is the argument name used in the
                // mutation, so it must match the server schema's spelling exactly, including the
                // case of PR_QRCode.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "PR_QRCode", ArgumentValue = prQrCode });
            }

            if(nfc != null)
            {
                // Sent under the upper-case name NFC, unlike the camel-case prQrCode and nfc
                // parameters.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "NFC", ArgumentValue = nfc });
            }

            if(tags != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags });
            }

            if(orgId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
            }

            // The directive array always has two slots, include then skip, and either slot may
            // hold null when the caller gives no directive.
            es = WithObjectField("addMission", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
            return es;
        }

        /// <summary>
        /// Removes addMission by name through ExceptField; the literal must stay identical to the
        /// one used in WithAddMission or the two will not refer to the same field.
        /// </summary>
        public MutationQueryBuilder ExceptAddMission()
        {
            return ExceptField("addMission");
        }

        /// <summary>
        /// Adds an updateMission field. Only id is required, sent as _id. The other nineteen
        /// argument parameters are optional and added only when non-null, so the mutation carries
        /// just the values being changed. For example, passing id and isDeleted = true yields two
        /// entries, _id then isDeleted. Single values and their collection forms (location and
        /// locationCollection, PR_QRCode and PR_QRCodeCollection, NFC and NFCCollection) are
        /// separate arguments and may be sent together.
        /// </summary>
        public MutationQueryBuilder WithUpdateMission(MissionTypeQueryBuilder missionTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<string> name = null, QueryBuilderParameter<string> description = null, QueryBuilderParameter<object> checklistId = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<bool?> acknowledge = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<LocationInputPair>> location = null, QueryBuilderParameter<string> prQrCode = null, QueryBuilderParameter<string> nfc = null, QueryBuilderParameter<bool?> isDeleted = null, QueryBuilderParameter<int?> duration = null, QueryBuilderParameter<Activity?> activity = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> tags = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<LocationInputType>> locationCollection = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> attachments = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<MissionMediaInputPair>> attachmentId = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> prQrCodeCollection = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> nfcCollection = null, QueryBuilderParameter<TaskCategoryEnum?> breakCategory = null, QueryBuilderParameter<string> supervisorId = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc;
            MutationQueryBuilder es;
            vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            // The identifier is sent as _id, with a leading underscore, while the parameter is
            // named id.
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
            if(name != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
            }

            if(description != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description });
            }

            if(checklistId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_id", ArgumentValue = checklistId });
            }

            if(startTime != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime });
            }

            // acknowledge is only a parameter of this update; WithAddMission has no such argument.
            if(acknowledge != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "acknowledge", ArgumentValue = acknowledge });
            }

            if(location != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "location", ArgumentValue = location });
            }

            if(prQrCode != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "PR_QRCode", ArgumentValue = prQrCode });
            }

            if(nfc != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "NFC", ArgumentValue = nfc });
            }

            // Soft-delete flag passed through the update; deleteMission, built by
            // WithDeleteMission, is a separate field.
            if(isDeleted != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted });
            }

            if(duration != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "duration", ArgumentValue = duration });
            }

            if(activity != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "activity", ArgumentValue = activity });
            }

            if(tags != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags });
            }

            // The collection form takes LocationInputType items, while location takes
            // LocationInputPair items.
            if(locationCollection != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "locationCollection", ArgumentValue = locationCollection });
            }

            if(attachments != null)
            {
                // Sent as Attachments with a capital A, holding plain objects; attachment_id below
                // is a different argument carrying MissionMediaInputPair items.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "Attachments", ArgumentValue = attachments });
            }

            if(attachmentId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "attachment_id", ArgumentValue = attachmentId });
            }

            if(prQrCodeCollection != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "PR_QRCodeCollection", ArgumentValue = prQrCodeCollection });
            }

            if(nfcCollection != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "NFCCollection", ArgumentValue = nfcCollection });
            }

            if(breakCategory != null)
            {
                // Sent as break_category, with the TaskCategoryEnum value passed as given.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "break_category", ArgumentValue = breakCategory });
            }

            if(supervisorId != null)
            {
                // Sent as SupervisorID, in a casing that differs from the other argument names;
                // the literal must match the schema exactly.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "SupervisorID", ArgumentValue = supervisorId });
            }

            // Same call shape as WithAddMission, differing only in the field name and the argument
            // list.
            es = WithObjectField("updateMission", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
            return es;
        }

        /// <summary>
        /// Removes updateMission by name; the literal must match the one in WithUpdateMission.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateMission()
        {
            return ExceptField("updateMission");
        }

        /// <summary>
        /// Adds a deleteMission field. It takes no optional arguments, so its list always has
        /// exactly one entry, _id.
        /// </summary>
        public MutationQueryBuilder WithDeleteMission(MissionTypeQueryBuilder missionTypeQueryBuilder, QueryBuilderParameter<object> id, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
            return WithObjectField("deleteMission", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
        }

        /// <summary>
        /// Removes deleteMission by name; the literal must match the one in WithDeleteMission.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteMission()
        {
            return ExceptField("deleteMission");
        }

        /// <summary>
        /// Adds an addMissionListAssignment field. userId is a collection of strings here, so
        /// several users can be passed in one call, and it is sent as user_id alongside the
        /// required missionList_id. The other five argument parameters are optional and added only
        /// when non-null.
        /// </summary>
        public MutationQueryBuilder WithAddMissionListAssignment(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> userId, QueryBuilderParameter<object> missionListId, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<bool?> isAllDay = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<StoredRecurrenceRuleInputType> storedRecurrenceRule = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc;
            MutationQueryBuilder es;
            vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            // Both required entries are added first and without null checks, so they always lead
            // the list.
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "missionList_id", ArgumentValue = missionListId });
            if(orgId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
            }

            if(isAllDay != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "isAllDay", ArgumentValue = isAllDay });
            }

            if(startTime != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime });
            }

            if(endTime != null)
            {
                // startTime and endTime are passed as strings; this builder does not check their
                // format or their order.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "endTime", ArgumentValue = endTime });
            }

            if(storedRecurrenceRule != null)
            {
                // Sent as StoredRecurrenceRule in Pascal case, carrying a
                // StoredRecurrenceRuleInputType value.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "StoredRecurrenceRule", ArgumentValue = storedRecurrenceRule });
            }

            // The returned object is shaped by missionListAssignmentTypeQueryBuilder, not by the
            // mission builder.
            es = WithObjectField("addMissionListAssignment", alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
            return es;
        }

        /// <summary>
        /// Removes addMissionListAssignment by name; the literal must match the one in
        /// WithAddMissionListAssignment.
        /// </summary>
        public MutationQueryBuilder ExceptAddMissionListAssignment()
        {
            return ExceptField("addMissionListAssignment");
        }

        /// <summary>
        /// Adds an updateMissionListAssignment field. Only id is required, sent as _id; the other
        /// eight argument parameters are optional. For example, passing id, userId and isAllDay =
        /// true yields _id, user_id, isAllDay in that order.
        /// </summary>
        public MutationQueryBuilder WithUpdateMissionListAssignment(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<bool?> missionListUpdate = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> userId = null, QueryBuilderParameter<object> missionListId = null, QueryBuilderParameter<bool?> isDeleted = null, QueryBuilderParameter<bool?> isAllDay = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<StoredRecurrenceRuleInputType> storedRecurrenceRule = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc;
            MutationQueryBuilder es;
            vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
            if(missionListUpdate != null)
            {
                // missionListUpdate is sent as missionList_update and is a separate flag from
                // missionList_id below.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "missionList_update", ArgumentValue = missionListUpdate });
            }

            if(userId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
            }

            if(missionListId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "missionList_id", ArgumentValue = missionListId });
            }

            if(isDeleted != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted });
            }

            if(isAllDay != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "isAllDay", ArgumentValue = isAllDay });
            }

            if(startTime != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime });
            }

            if(endTime != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "endTime", ArgumentValue = endTime });
            }

            if(storedRecurrenceRule != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "StoredRecurrenceRule", ArgumentValue = storedRecurrenceRule });
            }

            es = WithObjectField("updateMissionListAssignment", alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
            return es;
        }

        /// <summary>
        /// Removes updateMissionListAssignment by name; the literal must match the one in
        /// WithUpdateMissionListAssignment.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateMissionListAssignment()
        {
            return ExceptField("updateMissionListAssignment");
        }

        /// <summary>
        /// Adds a deleteMissionListAssignment field with a single required _id argument.
        /// </summary>
        public MutationQueryBuilder WithDeleteMissionListAssignment(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, QueryBuilderParameter<object> id, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
            return WithObjectField("deleteMissionListAssignment", alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
        }

        /// <summary>
        /// Removes deleteMissionListAssignment by name; the literal must match the one in
        /// WithDeleteMissionListAssignment.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteMissionListAssignment()
        {
            return ExceptField("deleteMissionListAssignment");
        }

        /// <summary>
        /// Adds an addCheckList field. name and questionId are required and sent as name and
        /// question_id. orgId, tags, order and orderedQuestionIds are optional and sent only when
        /// non-null. question_id and OrderedQuestion_ids are separate arguments, and both may be
        /// sent in one call.
        /// </summary>
        public MutationQueryBuilder WithAddCheckList(CheckListTypeQueryBuilder checkListTypeQueryBuilder, QueryBuilderParameter<string> name, QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> questionId, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> tags = null, QueryBuilderParameter<OrderTypeEnum?> order = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> orderedQuestionIds = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc;
            MutationQueryBuilder es;
            vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "question_id", ArgumentValue = questionId });
            if(orgId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
            }

            if(tags != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags });
            }

            if(order != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "order", ArgumentValue = order });
            }

            if(orderedQuestionIds != null)
            {
                // Sent as OrderedQuestion_ids, mixing Pascal case and an underscore; the literal
                // must match the schema exactly.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "OrderedQuestion_ids", ArgumentValue = orderedQuestionIds });
            }

            // The returned checklist is shaped by checkListTypeQueryBuilder.
            es = WithObjectField("addCheckList", alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
            return es;
        }

        /// <summary>
        /// Removes addCheckList by name; the literal must match the one in WithAddCheckList.
        /// </summary>
        public MutationQueryBuilder ExceptAddCheckList()
        {
            return ExceptField("addCheckList");
        }

        /// <summary>
        /// Adds an updateCheckList field. Only id is required, sent as _id. This method has no name
        /// parameter, so it never sends a name argument. The five optional argument parameters are
        /// added only when non-null.
        /// </summary>
        public MutationQueryBuilder WithUpdateCheckList(CheckListTypeQueryBuilder checkListTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> questionId = null, QueryBuilderParameter<bool?> isDeleted = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> tags = null, QueryBuilderParameter<OrderTypeEnum?> order = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> orderedQuestionIds = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc;
            MutationQueryBuilder es;
            vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
            // On update, question_id is optional, whereas WithAddCheckList always sends it.
            if(questionId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "question_id", ArgumentValue = questionId });
            }

            if(isDeleted != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted });
            }

            if(tags != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags });
            }

            if(order != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "order", ArgumentValue = order });
            }

            if(orderedQuestionIds != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "OrderedQuestion_ids", ArgumentValue = orderedQuestionIds });
            }

            es = WithObjectField("updateCheckList", alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
            return es;
        }

        /// <summary>
        /// Removes updateCheckList by name; the literal must match the one in WithUpdateCheckList.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateCheckList()
        {
            return ExceptField("updateCheckList");
        }

        /// <summary>
        /// Adds a deleteCheckList field with a single required _id argument.
        /// </summary>
        public MutationQueryBuilder WithDeleteCheckList(CheckListTypeQueryBuilder checkListTypeQueryBuilder, QueryBuilderParameter<object> id, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
            return WithObjectField("deleteCheckList", alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
        }

        /// <summary>
        /// Removes deleteCheckList by name; the literal must match the one in WithDeleteCheckList.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteCheckList()
        {
            return ExceptField("deleteCheckList");
        }

        /// <summary>
        /// Adds an addDailyUserChecklist field. userId is a single string here, unlike the
        /// collection taken by WithAddMissionListAssignment. It is sent as user_id together with
        /// the required user_mission_id. The other five argument parameters are optional and added
        /// only when non-null.
        /// </summary>
        public MutationQueryBuilder WithAddDailyUserChecklist(DailyUserChecklistTypeQueryBuilder dailyUserChecklistTypeQueryBuilder, QueryBuilderParameter<string> userId, QueryBuilderParameter<object> userMissionId, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<object> checklistId = null, QueryBuilderParameter<string> attemptDate = null, QueryBuilderParameter<System.Collections.Generic.IEnumerable<ChecklistInputPair>> checklistAnswer = null, QueryBuilderParameter<int?> checklistProgressValue = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc;
            MutationQueryBuilder es;
            vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_mission_id", ArgumentValue = userMissionId });
            if(orgId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
            }

            if(checklistId != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_id", ArgumentValue = checklistId });
            }

            if(attemptDate != null)
            {
                // attempt_date is passed as a string; this builder does not check its format.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "attempt_date", ArgumentValue = attemptDate });
            }

            if(checklistAnswer != null)
            {
                // The answers are passed as a collection of ChecklistInputPair items under
                // checklist_answer.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_answer", ArgumentValue = checklistAnswer });
            }

            if(checklistProgressValue != null)
            {
                // checklist_progress_value is an int passed as given; this builder does not check
                // its range.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_progress_value", ArgumentValue = checklistProgressValue });
            }

            // The returned record is shaped by dailyUserChecklistTypeQueryBuilder.
            es = WithObjectField("addDailyUserChecklist", alias, dailyUserChecklistTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
            return es;
        }

        /// <summary>
        /// Removes addDailyUserChecklist by name; the literal must match the one in
        /// WithAddDailyUserChecklist.
        /// </summary>
        public MutationQueryBuilder ExceptAddDailyUserChecklist()
        {
            return ExceptField("addDailyUserChecklist");
        }

        /// <summary>
        /// Adds an updateDailyUserChecklist field. Unlike the other update methods, three arguments
        /// are required and always sent, in order: _id, user_id and user_mission_id.
        /// checklistAnswer, checklistProgressValue and isDeleted are optional. For example, passing
        /// the three required values and checklistProgressValue = 50 yields four entries.
        /// </summary>
        public MutationQueryBuilder WithUpdateDailyUserChecklist(DailyUserChecklistTypeQueryBuilder dailyUserChecklistTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<string> userId, QueryBuilderParameter<object> userMissionId, QueryBuilderParameter<System.Collections.Generic.IEnumerable<ChecklistInputPair>> checklistAnswer = null, QueryBuilderParameter<int?> checklistProgressValue = null, QueryBuilderParameter<bool?> isDeleted = null, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
        {
            System.Collections.Generic.List<QueryBuilderArgumentInfo> vc;
            MutationQueryBuilder es;
            vc = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            // The three required entries are added without null checks, so a null passed for any
            // of them still produces an entry.
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
            vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_mission_id", ArgumentValue = userMissionId });
            if(checklistAnswer != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_answer", ArgumentValue = checklistAnswer });
            }

            if(checklistProgressValue != null)
            {
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_progress_value", ArgumentValue = checklistProgressValue });
            }

            if(isDeleted != null)
            {
                // Soft-delete flag; this group has no separate delete method in this file.
                vc.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted });
            }

            es = WithObjectField("updateDailyUserChecklist", alias, dailyUserChecklistTypeQueryBuilder, new GraphQlDirective[] { include, skip }, vc);
            return es;
        }

        /// <summary>
        /// Removes updateDailyUserChecklist by name; the literal must match the one in
        /// WithUpdateDailyUserChecklist.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateDailyUserChecklist()
        {
            return ExceptField("updateDailyUserChecklist");
        }
    }
    #pragma warning restore
}
