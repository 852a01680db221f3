using System;
using System.Collections.Generic;

// ReSharper disable StringLiteralTypo
namespace Infrastructure.Common.Interfaces.WFM
{
    public partial class MutationQueryBuilder : GraphQlQueryBuilder<MutationQueryBuilder>
    {
        /// <summary>
        /// This mutation accepts UserMissionId and deletes an existing UserMission from Postgres/Mongo
        /// </summary>
        public MutationQueryBuilder WithDeleteUserMission(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // _id is the only argument and is always sent, even when its value is null.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }
            };
            // The include and skip directives go into the array even when null; they are passed on
            // as given.
            return WithObjectField("deleteUserMission", alias, userMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates DeleteUserMission with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteUserMission()
        {
            // The string must match the name given to WithObjectField exactly, or the field is not
            // matched.
            return ExceptField("deleteUserMission");
        }

        /// <summary>
        /// This mutation will accept UserMissionId and create a permanent copy of UserMission and update the existing UserMission with Start Time parameter
        /// current date/time.
        /// </summary>
        public MutationQueryBuilder WithStartUserMission(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<LocationResultEnum?> locationResult = null, QueryBuilderParameter<string> serverVersion = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }
            };

            // A null parameter means the argument is left out of the request. This is different
            // from passing a parameter that wraps a null value, which would still be sent.
            if (startTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "startTime", ArgumentValue = startTime });
            }
            // location_result uses the server's snake_case name, unlike startTime on the line
            // above; each name must stay exactly as the schema spells it.
            if (locationResult != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "location_result", ArgumentValue = locationResult });
            }
            if (serverVersion != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "server_version", ArgumentValue = serverVersion });
            }
            
            return WithObjectField("startUserMission", alias, userMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates StartUserMission with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptStartUserMission()
        {
            return ExceptField("startUserMission");
        }

        /// <summary>
        /// This mutation will accept UserMissionId and Creates a permanent copy of UserMission and updates the existing UserMission with End Time parameter
        /// current date/time, TimeSpent(diff of Start and End Time), analytics from the progress if provided.
        /// </summary>
        public MutationQueryBuilder WithEndUserMission(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<int?> progressValue = null, QueryBuilderParameter<int?> performanceValue = null, QueryBuilderParameter<LocationResultEnum?> locationResult = null, QueryBuilderParameter<string> serverVersion = null, QueryBuilderParameter<int?> duration = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }
            };

            // Each optional value below follows the same rule: it is added only when not null, so
            // leaving one out lets the server work it out or keep its default instead of
            // overwriting it.
            if (endTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "endTime", ArgumentValue = endTime });
            }
            if (progressValue != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "progress_value", ArgumentValue = progressValue });
            }
            if (performanceValue != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "performance_value", ArgumentValue = performanceValue });
            }
            if (locationResult != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "location_result", ArgumentValue = locationResult });
            }
            if (serverVersion != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "server_version", ArgumentValue = serverVersion });
            }
            // duration is sent separately from endTime; when both are set, the server receives
            // both values as given and this builder does not check them against each other.
            if (duration != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "duration", ArgumentValue = duration });
            }
            return WithObjectField("endUserMission", alias, userMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates EndUserMission with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptEndUserMission()
        {
            return ExceptField("endUserMission");
        }

        public MutationQueryBuilder WithAddApiVersion(ApiVersionTypeQueryBuilder apiVersionTypeQueryBuilder, QueryBuilderParameter<string> apiVersion = null, QueryBuilderParameter<string> remarks = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Both arguments are optional, so this can produce an AddApiVersion field with no
            // arguments at all. The field name starts with a capital letter, as do ApiVersion and
            // Remarks, and it must keep that casing.
            var arguments = new List<QueryBuilderArgumentInfo>();

            if (apiVersion != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "ApiVersion", ArgumentValue = apiVersion });
            }
            if (remarks != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "Remarks", ArgumentValue = remarks });
            }

            return WithObjectField("AddApiVersion", alias, apiVersionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates AddApiVersion with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptAddApiVersion()
        {
            return ExceptField("AddApiVersion");
        }

        /// <summary>
        /// Performs a cleanup in MongoDB for all SoftDeleted entries till the given date. Entries dated same as the given date will not be cleaned up. The result contains the number of deleted records for Mission
        /// </summary>
        public MutationQueryBuilder WithMongoCleanup(CleanupDetailTypeQueryBuilder cleanupDetailTypeQueryBuilder, QueryBuilderParameter<object> tillDate = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // tillDate is typed as object so the caller can pass whatever date form the server's
            // scalar accepts. When it is null no argument is sent, and the server decides which
            // entries to clean up.
            var arguments = new List<QueryBuilderArgumentInfo>();

            // Per the summary, entries dated on tillDate itself are not removed; only those before
            // it are.
            if (tillDate != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "tillDate", ArgumentValue = tillDate });
            }

            return WithObjectField("MongoCleanup", alias, cleanupDetailTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates MongoCleanup with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptMongoCleanup()
        {
            return ExceptField("MongoCleanup");
        }

        /// <summary>
        /// This mutation soft deletes  UserMission using the UserMission id. Modifies the isDeleted key to true
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteUserMission(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Soft delete only marks the record as deleted, so it remains for MongoCleanup to
            // remove later. The return selection comes from the builder passed in.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };

            return WithObjectField("softdeleteUserMission", alias, userMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteUserMission with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteUserMission()
        {
            return ExceptField("softdeleteUserMission");
        }

        /// <summary>
        /// This mutation soft deletes UserMissionList and its associated UserMission using the UserMissionList id. Modifies the isDeleted key to true
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteUserMissionList(UserMissionListTypeQueryBuilder userMissionListTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Per the summary, this also soft-deletes the UserMissions that belong to this list.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };

            return WithObjectField("softdeleteUserMissionList", alias, userMissionListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteUserMissionList with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteUserMissionList()
        {
            return ExceptField("softdeleteUserMissionList");
        }

        /// <summary>
        /// This mutation soft deletes WfmUser using the WfmUser id. Modifies the isDeleted key to true
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteWfmUserbyId(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };

            // The schema name ends in a capital "ID", unlike the method name; only the string here
            // is what the server sees.
            return WithObjectField("softdeleteWfmUserbyID", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteWfmUserbyID with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteWfmUserbyId()
        {
            return ExceptField("softdeleteWfmUserbyID");
        }

        /// <summary>
        /// This mutation soft deletes WfmUser using the user_id. Modifies the isDeleted key to true
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteWfmUserbyUserId(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, QueryBuilderParameter<string> userId, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // This looks up the user by the string user_id rather than the _id used by
            // softdeleteWfmUserbyID. Both field names end in "ID" in capitals, unlike the C#
            // method names.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "user_id", ArgumentValue = userId }
            };

            return WithObjectField("softdeleteWfmUserbyUserID", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteWfmUserbyUserID with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteWfmUserbyUserId()
        {
            return ExceptField("softdeleteWfmUserbyUserID");
        }

        /// <summary>
        /// This mutation soft deletes  DailyUserChecklist using the DailyUserChecklist id. Modifies the isDeleted key to true
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteDailyUserChecklist(DailyUserChecklistTypeQueryBuilder dailyUserChecklistTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };

            return WithObjectField("softdeleteDailyUserChecklist", alias, dailyUserChecklistTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteDailyUserChecklist with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteDailyUserChecklist()
        {
            return ExceptField("softdeleteDailyUserChecklist");
        }

        /// <summary>
        /// This mutation soft deletes checklist type by the checklist id
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteCheckList(CheckListTypeQueryBuilder checkListTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };

            return WithObjectField("softdeleteCheckList", alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteCheckList with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteCheckList()
        {
            return ExceptField("softdeleteCheckList");
        }

        /// <summary>
        /// This mutation soft deletes MissionListAssignment using the MissionListAssignment id. Modifies the isDeleted key to true
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteMissionListAssignment(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };

            return WithObjectField("softdeleteMissionListAssignment", alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteMissionListAssignment with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteMissionListAssignment()
        {
            return ExceptField("softdeleteMissionListAssignment");
        }

        /// <summary>
        /// This mutation soft deletes mission type by the mission id
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteMission(MissionTypeQueryBuilder missionTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };
            return WithObjectField("softdeleteMission", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteMission with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteMission()
        {
            return ExceptField("softdeleteMission");
        }

        /// <summary>
        /// This mutation soft deletes report type by the report id
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteReport(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };
            return WithObjectField("softdeleteReport", alias, reportTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteReport with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteReport()
        {
            return ExceptField("softdeleteReport");
        }

        /// <summary>
        /// This mutation soft deletes mission template by the mission template id
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteMissionTemplate(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };
            return WithObjectField("softdeleteMissionTemplate", alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteMissionTemplate with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteMissionTemplate()
        {
            return ExceptField("softdeleteMissionTemplate");
        }

        /// <summary>
        /// This mutation soft deletes question using the question id. Modifies the isDeleted key to true
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };
            return WithObjectField("softdeleteQuestion", alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteQuestion with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteQuestion()
        {
            return ExceptField("softdeleteQuestion");
        }

        /// <summary>
        /// This mutation soft deletes mission list type and its associated data using the mission list id
        /// </summary>
        public MutationQueryBuilder WithSoftdeleteMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                 new QueryBuilderArgumentInfo() { ArgumentName = "_id", ArgumentValue = id }
            };
            return WithObjectField("softdeleteMissionList", alias, missionListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates SoftdeleteMissionList with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptSoftdeleteMissionList()
        {
            return ExceptField("softdeleteMissionList");
        }

        /// <summary>
        /// This mutation will add a incidence for the organization
        /// </summary>
        public MutationQueryBuilder WithAddSingleIncidence(IncidenceTypesOutputPairQueryBuilder incidenceTypesOutputPairQueryBuilder, QueryBuilderParameter<string> name, QueryBuilderParameter<bool?> isDefault = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<object> checklistId = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // name is required and always sent first; isDefault, org_id and checklist_id are added
            // only when given.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }
            };

            if (isDefault != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "isDefault", ArgumentValue = isDefault });
            }
            // When org_id is omitted, which organization gets the incidence is left to the server.
            if (orgId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "org_id", ArgumentValue = orgId });
            }
            if (checklistId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "checklist_id", ArgumentValue = checklistId });
            }

            return WithObjectField("addSingleIncidence", alias, incidenceTypesOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates AddSingleIncidence with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptAddSingleIncidence()
        {
            return ExceptField("addSingleIncidence");
        }

        /// <summary>
        /// This mutation will update the incidence type using the Incidence Type Id and OrgId
        /// </summary>
        public MutationQueryBuilder WithUpdateSingleIncidence(IncidenceTypesOutputPairQueryBuilder incidenceTypesOutputPairQueryBuilder, QueryBuilderParameter<object> typeId, QueryBuilderParameter<string> name, QueryBuilderParameter<bool?> isDefault = null, QueryBuilderParameter<object> checklistId = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // type_id and name are both required for an update, so the name is resent even when
            // only isDefault or checklist_id changes.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "type_id", ArgumentValue = typeId },
                new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }
            };

            if (isDefault != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "isDefault", ArgumentValue = isDefault });
            }
            if (checklistId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "checklist_id", ArgumentValue = checklistId });
            }

            return WithObjectField("updateSingleIncidence", alias, incidenceTypesOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates UpdateSingleIncidence with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateSingleIncidence()
        {
            return ExceptField("updateSingleIncidence");
        }

        /// <summary>
        /// Delete Incidence by Id
        /// </summary>
        public MutationQueryBuilder WithDeleteIncidence(IncidenceTypeQueryBuilder incidenceTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }
            };

            return WithObjectField("deleteIncidence", alias, incidenceTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates DeleteIncidence with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteIncidence()
        {
            return ExceptField("deleteIncidence");
        }

        /// <summary>
        /// MUTATION FIELD - DELETE INCIDENCE SINGLE TYPE
        /// </summary>
        public MutationQueryBuilder WithDeleteSingleIncidence(IncidenceTypesOutputPairQueryBuilder incidenceTypesOutputPairQueryBuilder, QueryBuilderParameter<object> typeId, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // This takes type_id, whereas deleteIncidence takes _id; the two fields delete by
            // different keys and return different types.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "type_id", ArgumentValue = typeId }
            };

            return WithObjectField("deleteSingleIncidence", alias, incidenceTypesOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates DeleteSingleIncidence with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteSingleIncidence()
        {
            return ExceptField("deleteSingleIncidence");
        }

        /// <summary>
        /// Adds a Single Tag Suggestion for the OrgId
        /// </summary>
        public MutationQueryBuilder WithAddSingleTagSuggestion(TagSuggestionsTypeQueryBuilder tagSuggestionsTypeQueryBuilder, QueryBuilderParameter<string> tag, QueryBuilderParameter<int?> orgId = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // tag is always sent; org_id is added only when given.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "tag", ArgumentValue = tag }
            };

            if (orgId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "org_id", ArgumentValue = orgId });
            }

            return WithObjectField("addSingleTagSuggestion", alias, tagSuggestionsTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates AddSingleTagSuggestion with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptAddSingleTagSuggestion()
        {
            return ExceptField("addSingleTagSuggestion");
        }

        /// <summary>
        /// This mutatation will delete the tag suggestions
        /// </summary>
        public MutationQueryBuilder WithDeleteTagSuggestions(TagSuggestionsTypeQueryBuilder tagSuggestionsTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }
            };

            return WithObjectField("deleteTagSuggestions", alias, tagSuggestionsTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates DeleteTagSuggestions with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteTagSuggestions()
        {
            return ExceptField("deleteTagSuggestions");
        }

        /// <summary>
        /// TO DELETE SINGLE TAG
        /// </summary>
        public MutationQueryBuilder WithDeleteSingleTagSuggestion(TagSuggestionsTypeQueryBuilder tagSuggestionsTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<string> tag, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Both _id and tag are required. The id selects the tag suggestion record and tag
            // names the single entry to remove from it, unlike deleteTagSuggestions, which takes
            // only the id.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id },
                new QueryBuilderArgumentInfo { ArgumentName = "tag", ArgumentValue = tag }
            };

            return WithObjectField("deleteSingleTagSuggestion", alias, tagSuggestionsTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates DeleteSingleTagSuggestion with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteSingleTagSuggestion()
        {
            return ExceptField("deleteSingleTagSuggestion");
        }

        /// <summary>
        /// This mutation deletes an existing document in ApiVersion Collection
        /// </summary>
        public MutationQueryBuilder WithDeleteApiVersion(ApiVersionTypeQueryBuilder apiVersionTypeQueryBuilder, QueryBuilderParameter<string> apiVersion = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // With apiVersion left null, deleteApiVersion is sent with no arguments, and the
            // server decides what that means.
            var arguments = new List<QueryBuilderArgumentInfo>();

            if (apiVersion != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "ApiVersion", ArgumentValue = apiVersion });
            }

            return WithObjectField("deleteApiVersion", alias, apiVersionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates DeleteApiVersion with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteApiVersion()
        {
            return ExceptField("deleteApiVersion");
        }

        /// <summary>
        /// Adds a mission assignment
        /// </summary>
        public MutationQueryBuilder WithAddMissionAssignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, QueryBuilderParameter<object> missionId, QueryBuilderParameter<IEnumerable<string>> userId = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<OneToTenPriority?> priority = null, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<string> startReminderTime = null, QueryBuilderParameter<string> endReminderTime = null, QueryBuilderParameter<bool?> isSnooze = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<IEnumerable<LocationInputType>> locationCollection = null, QueryBuilderParameter<IEnumerable<string>> prQrCodeCollection = null, QueryBuilderParameter<IEnumerable<string>> nfcCollection = null, QueryBuilderParameter<RecurrenceRuleInputType> storedRecurrenceRule = null, QueryBuilderParameter<bool?> isAllDay = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Starts empty because every argument except mission_id is optional. Each optional one
            // is added only when its parameter is not null, so a value the caller does not set is
            // never sent and the server keeps its own default.
            var arguments = new List<QueryBuilderArgumentInfo>();

            // user_id takes a list of ids, so one call can assign the mission to several users;
            // when null the argument is left out entirely rather than sent as an empty list.
            if (userId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "user_id", ArgumentValue = userId });
            }

            // mission_id is always sent, unlike every other argument here, because the caller must
            // supply it; it goes after user_id only because of where it sits in the code, and
            // GraphQL does not depend on argument order.
            arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "mission_id", ArgumentValue = missionId });

            if (startTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "startTime", ArgumentValue = startTime });
            }
            if (priority != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "priority", ArgumentValue = priority });
            }
            if (endTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "endTime", ArgumentValue = endTime });
            }
            if (startReminderTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "startReminderTime", ArgumentValue = startReminderTime });
            }
            if (endReminderTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "endReminderTime", ArgumentValue = endReminderTime });
            }
            if (isSnooze != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "isSnooze", ArgumentValue = isSnooze });
            }
            if (orgId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "org_id", ArgumentValue = orgId });
            }
            if (locationCollection != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "locationCollection", ArgumentValue = locationCollection });
            }
            // The argument names here must match the server schema character for character,
            // including the mixed casing of PR_QRCodeCollection, NFCCollection and
            // StoredRecurrenceRule; GraphQL names are case-sensitive.
            if (prQrCodeCollection != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "PR_QRCodeCollection", ArgumentValue = prQrCodeCollection });
            }
            if (nfcCollection != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "NFCCollection", ArgumentValue = nfcCollection });
            }
            // The recurrence rule and the location list are passed as input objects, so their
            // shape is fixed by RecurrenceRuleInputType and LocationInputType rather than built
            // here.
            if (storedRecurrenceRule != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "StoredRecurrenceRule", ArgumentValue = storedRecurrenceRule });
            }
            if (isAllDay != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo() { ArgumentName = "isAllDay", ArgumentValue = isAllDay });
            }

            // The mission assignment type builder passed in decides which fields come back from
            // the server.
            return WithObjectField("addMissionAssignment", alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
        }

        /// <summary>
        /// Updates AddMissionAssignment with the specified field exceptions.
        /// </summary>
        public MutationQueryBuilder ExceptAddMissionAssignment()
        {
            return ExceptField("addMissionAssignment");
        }
    }
}
