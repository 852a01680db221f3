/*
 * Extends the mutation builder with fields for daily checklists, workforce users, login and token
 * refresh, mission lists, clock-in and clock-out, breaks and user missions. Each With method
 * builds a list of named arguments. Required arguments are always added, and optional ones are
 * added only when the caller passed a parameter. The method then hands the GraphQL field name, the
 * optional alias, a sub-builder that selects the returned fields, the include and skip directives
 * and the argument list to the inherited WithObjectField. Each Except method removes the same
 * field name through ExceptField, so the string literals in each With/Except pair must match, and
 * both kinds return MutationQueryBuilder so calls can be chained.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public partial class MutationQueryBuilder : GraphQlQueryBuilder<MutationQueryBuilder>
	{
		/// <summary>
		/// Adds the deleteDailyUserChecklist field with a single _id argument. The argument is
		/// added with no check, so it is sent even when id is null. The sub-builder decides which
		/// fields of the result are selected.
		/// </summary>
		public MutationQueryBuilder WithDeleteDailyUserChecklist(DailyUserChecklistTypeQueryBuilder dailyUserChecklistTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// A new list is made on every call, so arguments for one field never mix with those of
			// another field added to the same builder.
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "_id",
				ArgumentValue = id
			});
			// The directives array always has two slots, include first and skip second. Either
			// slot is null when the caller gave no directive, and the array is passed on as built.
			return WithObjectField("deleteDailyUserChecklist", alias, dailyUserChecklistTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		/// <summary>
		/// Uses the same literal as the With method above, so renaming one without the other would
		/// leave the pair out of step.
		/// </summary>
		public MutationQueryBuilder ExceptDeleteDailyUserChecklist()
		{
			return ExceptField("deleteDailyUserChecklist");
		}

		/// <summary>
		/// Builds addDailyReportChecklist. user_id is required and always comes first in the list,
		/// and the five optional values follow in a fixed order, each added only when its parameter
		/// was supplied. Example: passing only userId and checklistProgressValue gives two
		/// arguments, user_id then checklist_progress_value.
		/// </summary>
		public MutationQueryBuilder WithAddDailyReportChecklist(DailyReportCheckListTypeQueryBuilder dailyReportCheckListTypeQueryBuilder, QueryBuilderParameter<string> userId, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<object> checklistId = null, QueryBuilderParameter<string> attemptDate = null, QueryBuilderParameter<IEnumerable<ChecklistInputPair>> checklistAnswer = null, QueryBuilderParameter<int?> checklistProgressValue = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "user_id",
				ArgumentValue = userId
			});
			// The test is on the QueryBuilderParameter object passed in. Leaving the parameter at
			// its default null is what drops the argument from the list.
			if (orgId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "org_id",
					ArgumentValue = orgId
				});
			}
			if (checklistId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "checklist_id",
					ArgumentValue = checklistId
				});
			}
			if (attemptDate != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "attempt_date",
					ArgumentValue = attemptDate
				});
			}
			// checklist_answer carries a whole sequence of ChecklistInputPair values as one
			// argument.
			if (checklistAnswer != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "checklist_answer",
					ArgumentValue = checklistAnswer
				});
			}
			if (checklistProgressValue != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "checklist_progress_value",
					ArgumentValue = checklistProgressValue
				});
			}
			return WithObjectField("addDailyReportChecklist", alias, dailyReportCheckListTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		/// <summary>
		/// Removes the addDailyReportChecklist field by the same name that
		/// WithAddDailyReportChecklist adds.
		/// </summary>
		public MutationQueryBuilder ExceptAddDailyReportChecklist()
		{
			return ExceptField("addDailyReportChecklist");
		}

		/// <summary>
		/// In updateWfmUser the optional _id is added before the required user_id. When id is
		/// supplied the list starts with _id, otherwise it starts with user_id. Example: giving
		/// only userId and endTime yields user_id, endTime.
		/// </summary>
		public MutationQueryBuilder WithUpdateWfmUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, QueryBuilderParameter<string> userId, QueryBuilderParameter<object> id = null, QueryBuilderParameter<string> orgId = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<string> endTime = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			if (id != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "_id",
					ArgumentValue = id
				});
			}
			// user_id has no null check here, unlike the optional arguments around it.
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "user_id",
				ArgumentValue = userId
			});
			if (orgId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "org_id",
					ArgumentValue = orgId
				});
			}
			// startTime and endTime are passed as strings, and no format is checked in this
			// builder.
			if (startTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "startTime",
					ArgumentValue = startTime
				});
			}
			if (endTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "endTime",
					ArgumentValue = endTime
				});
			}
			return WithObjectField("updateWfmUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptUpdateWfmUser()
		{
			return ExceptField("updateWfmUser");
		}

		/// <summary>
		/// deleteWfmUserbyID identifies the user by an _id object, which is always added.
		/// </summary>
		public MutationQueryBuilder WithDeleteWfmUserbyId(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "_id",
				ArgumentValue = id
			});
			// The field literal ends in "ID" while the method name uses "Id". The string is what
			// gets sent, so it must stay as written and match ExceptDeleteWfmUserbyId.
			return WithObjectField("deleteWfmUserbyID", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptDeleteWfmUserbyId()
		{
			return ExceptField("deleteWfmUserbyID");
		}

		/// <summary>
		/// Sibling of the method above. It targets deleteWfmUserbyUserID and identifies the user by
		/// the string user_id instead of _id.
		/// </summary>
		public MutationQueryBuilder WithDeleteWfmUserbyUserId(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, QueryBuilderParameter<string> userId, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "user_id",
				ArgumentValue = userId
			});
			return WithObjectField("deleteWfmUserbyUserID", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptDeleteWfmUserbyUserId()
		{
			return ExceptField("deleteWfmUserbyUserID");
		}

		/// <summary>
		/// Credential login. username and password are both required and always added in that
		/// order. device_full_name, server_version, feature_version and FCM_Token follow only when
		/// supplied. The sub-builder selects fields of the login output type.
		/// </summary>
		public MutationQueryBuilder WithWfmUserLogin(UserLoginOutputTypeQueryBuilder userLoginOutputTypeQueryBuilder, QueryBuilderParameter<string> username, QueryBuilderParameter<string> password, QueryBuilderParameter<string> deviceFullName = null, QueryBuilderParameter<string> serverVersion = null, QueryBuilderParameter<string> featureVersion = null, QueryBuilderParameter<string> fcmToken = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// With only username and password given, the list holds exactly those two entries.
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "username",
				ArgumentValue = username
			});
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "password",
				ArgumentValue = password
			});
			if (deviceFullName != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "device_full_name",
					ArgumentValue = deviceFullName
				});
			}
			if (serverVersion != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "server_version",
					ArgumentValue = serverVersion
				});
			}
			if (featureVersion != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "feature_version",
					ArgumentValue = featureVersion
				});
			}
			// The argument name FCM_Token is spelled the same way in WithRefreshToken and
			// WithLoginWithImsi. Argument names are sent exactly as written.
			if (fcmToken != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "FCM_Token",
					ArgumentValue = fcmToken
				});
			}
			return WithObjectField("wfmUserLogin", alias, userLoginOutputTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptWfmUserLogin()
		{
			return ExceptField("wfmUserLogin");
		}

		/// <summary>
		/// refreshToken takes a required token and an optional FCM_Token. Example: token alone
		/// gives one argument, and token plus fcmToken gives two, in that order.
		/// </summary>
		public MutationQueryBuilder WithRefreshToken(RefreshTokenOutputTypeQueryBuilder refreshTokenOutputTypeQueryBuilder, QueryBuilderParameter<string> token, QueryBuilderParameter<string> fcmToken = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "token",
				ArgumentValue = token
			});
			if (fcmToken != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "FCM_Token",
					ArgumentValue = fcmToken
				});
			}
			return WithObjectField("refreshToken", alias, refreshTokenOutputTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptRefreshToken()
		{
			return ExceptField("refreshToken");
		}

		/// <summary>
		/// The only field in this set without arguments. It passes null instead of a list, so
		/// WithObjectField receives no argument collection at all.
		/// </summary>
		public MutationQueryBuilder WithMongoUserMapwithOracle(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("mongoUserMapwithOracle", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{include, skip}, null);
		}
		
		public MutationQueryBuilder ExceptMongoUserMapwithOracle()
		{
			return ExceptField("mongoUserMapwithOracle");
		}

		/// <summary>
		/// Login keyed only by imsi, returning the same login output type as WithWfmUserLogin. Its
		/// optional arguments come in a different order, with FCM_Token added before
		/// feature_version.
		/// </summary>
		public MutationQueryBuilder WithLoginWithImsi(UserLoginOutputTypeQueryBuilder userLoginOutputTypeQueryBuilder, QueryBuilderParameter<string> imsi, QueryBuilderParameter<string> deviceFullName = null, QueryBuilderParameter<string> serverVersion = null, QueryBuilderParameter<string> fcmToken = null, QueryBuilderParameter<string> featureVersion = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "imsi",
				ArgumentValue = imsi
			});
			if (deviceFullName != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "device_full_name",
					ArgumentValue = deviceFullName
				});
			}
			if (serverVersion != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "server_version",
					ArgumentValue = serverVersion
				});
			}
			if (fcmToken != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "FCM_Token",
					ArgumentValue = fcmToken
				});
			}
			if (featureVersion != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "feature_version",
					ArgumentValue = featureVersion
				});
			}
			// The literal "loginWithIMSI" differs in casing from the method name and has to stay
			// as it is.
			return WithObjectField("loginWithIMSI", alias, userLoginOutputTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptLoginWithImsi()
		{
			return ExceptField("loginWithIMSI");
		}

		/// <summary>
		/// user_mission_list_id and mission_ids are both required and always added. mission_ids
		/// sends the whole sequence of ids as one argument.
		/// </summary>
		public MutationQueryBuilder WithUpdateUserMissionList(UserMissionListTypeQueryBuilder userMissionListTypeQueryBuilder, QueryBuilderParameter<object> userMissionListId, QueryBuilderParameter<IEnumerable<object>> missionIds, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "user_mission_list_id",
				ArgumentValue = userMissionListId
			});
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "mission_ids",
				ArgumentValue = missionIds
			});
			return WithObjectField("updateUserMissionList", alias, userMissionListTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		/// <summary>
		/// Removes updateUserMissionList by the same literal used in the With method above.
		/// </summary>
		public MutationQueryBuilder ExceptUpdateUserMissionList()
		{
			return ExceptField("updateUserMissionList");
		}

		/// <summary>
		/// startMissionList requires only the mission-list id. user_mission_id, startTime and
		/// location_result are each added only when supplied, and location_result carries a
		/// nullable LocationResultEnum.
		/// </summary>
		public MutationQueryBuilder WithStartMissionList(UserMissionListTypeQueryBuilder userMissionListTypeQueryBuilder, QueryBuilderParameter<object> userMissionListId, QueryBuilderParameter<object> userMissionId = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<LocationResultEnum?> locationResult = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "user_mission_list_id",
				ArgumentValue = userMissionListId
			});
			if (userMissionId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_mission_id",
					ArgumentValue = userMissionId
				});
			}
			if (startTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "startTime",
					ArgumentValue = startTime
				});
			}
			if (locationResult != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "location_result",
					ArgumentValue = locationResult
				});
			}
			return WithObjectField("startMissionList", alias, userMissionListTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptStartMissionList()
		{
			return ExceptField("startMissionList");
		}

		/// <summary>
		/// endMissionList follows startMissionList but adds progress_value and the Re_EndTaskList
		/// flag. Example: setting only userMissionListId and reEndTaskList sends
		/// user_mission_list_id, then Re_EndTaskList.
		/// </summary>
		public MutationQueryBuilder WithEndMissionList(UserMissionListTypeQueryBuilder userMissionListTypeQueryBuilder, QueryBuilderParameter<object> userMissionListId, QueryBuilderParameter<int?> progressValue = null, QueryBuilderParameter<object> userMissionId = null, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<bool?> reEndTaskList = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "user_mission_list_id",
				ArgumentValue = userMissionListId
			});
			if (progressValue != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "progress_value",
					ArgumentValue = progressValue
				});
			}
			if (userMissionId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_mission_id",
					ArgumentValue = userMissionId
				});
			}
			if (endTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "endTime",
					ArgumentValue = endTime
				});
			}
			// The flag is a nullable bool inside a parameter. The check only looks at whether the
			// parameter itself was given.
			if (reEndTaskList != null)
			{
				// "Re_EndTaskList" keeps its mixed casing as the argument name sent to the server.
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "Re_EndTaskList",
					ArgumentValue = reEndTaskList
				});
			}
			return WithObjectField("endMissionList", alias, userMissionListTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptEndMissionList()
		{
			return ExceptField("endMissionList");
		}

		/// <summary>
		/// UserClockIn has the most arguments in this set. user_id is required, and up to eight
		/// optional arguments follow in the order declared, so at most nine are sent. Example:
		/// userId, startTime and orgId give user_id, startTime, org_id.
		/// </summary>
		public MutationQueryBuilder WithUserClockIn(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<string> userId, QueryBuilderParameter<object> missionListId = null, QueryBuilderParameter<object> missionId = null, QueryBuilderParameter<int?> progressValue = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<IEnumerable<LocationInputPair>> location = null, QueryBuilderParameter<LocationResultEnum?> locationResult = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<string> serverVersion = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "user_id",
				ArgumentValue = userId
			});
			// This builder names the argument missionList_id, while the mission-list builders use
			// user_mission_list_id. Each name is fixed for its field.
			if (missionListId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "missionList_id",
					ArgumentValue = missionListId
				});
			}
			if (missionId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "mission_id",
					ArgumentValue = missionId
				});
			}
			if (progressValue != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "progress_value",
					ArgumentValue = progressValue
				});
			}
			if (startTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "startTime",
					ArgumentValue = startTime
				});
			}
			// location sends a sequence of LocationInputPair as one argument, separate from the
			// location_result enum added next.
			if (location != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "location",
					ArgumentValue = location
				});
			}
			if (locationResult != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "location_result",
					ArgumentValue = locationResult
				});
			}
			if (orgId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "org_id",
					ArgumentValue = orgId
				});
			}
			if (serverVersion != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "server_version",
					ArgumentValue = serverVersion
				});
			}
			// The clock and break field names start with a capital letter, unlike most fields
			// here, and the Except methods repeat that casing.
			return WithObjectField("UserClockIn", alias, reportTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptUserClockIn()
		{
			return ExceptField("UserClockIn");
		}

		/// <summary>
		/// UserClockOut has no required argument. If every optional parameter is left null, an
		/// empty list is still passed, not null as in WithMongoUserMapwithOracle. Here location is
		/// added last, whereas WithUserClockIn adds it before location_result.
		/// </summary>
		public MutationQueryBuilder WithUserClockOut(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<object> userMissionListId = null, QueryBuilderParameter<object> userMissionId = null, QueryBuilderParameter<int?> progressValue = null, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<LocationResultEnum?> locationResult = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<string> serverVersion = null, QueryBuilderParameter<IEnumerable<LocationInputPair>> location = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// This list can end up with anywhere from zero to eight entries, depending on which
			// parameters were supplied.
			var args = new List<QueryBuilderArgumentInfo>();
			if (userMissionListId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_mission_list_id",
					ArgumentValue = userMissionListId
				});
			}
			if (userMissionId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_mission_id",
					ArgumentValue = userMissionId
				});
			}
			if (progressValue != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "progress_value",
					ArgumentValue = progressValue
				});
			}
			if (endTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "endTime",
					ArgumentValue = endTime
				});
			}
			if (locationResult != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "location_result",
					ArgumentValue = locationResult
				});
			}
			if (orgId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "org_id",
					ArgumentValue = orgId
				});
			}
			if (serverVersion != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "server_version",
					ArgumentValue = serverVersion
				});
			}
			if (location != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "location",
					ArgumentValue = location
				});
			}
			return WithObjectField("UserClockOut", alias, reportTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptUserClockOut()
		{
			return ExceptField("UserClockOut");
		}

		/// <summary>
		/// UserBreakStart has five optional arguments, added in the order declared. If none is
		/// given, an empty list is passed.
		/// </summary>
		public MutationQueryBuilder WithUserBreakStart(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<object> userMissionListId = null, QueryBuilderParameter<object> userMissionId = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<LocationResultEnum?> locationResult = null, QueryBuilderParameter<string> serverVersion = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			if (userMissionListId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_mission_list_id",
					ArgumentValue = userMissionListId
				});
			}
			if (userMissionId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_mission_id",
					ArgumentValue = userMissionId
				});
			}
			if (startTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "startTime",
					ArgumentValue = startTime
				});
			}
			if (locationResult != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "location_result",
					ArgumentValue = locationResult
				});
			}
			if (serverVersion != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "server_version",
					ArgumentValue = serverVersion
				});
			}
			// Returns the field under the name UserBreakStart, with the report sub-builder
			// choosing the returned fields.
			return WithObjectField("UserBreakStart", alias, reportTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptUserBreakStart()
		{
			return ExceptField("UserBreakStart");
		}

		/// <summary>
		/// UserBreakEnd is the counterpart of UserBreakStart with endTime in place of startTime.
		/// The other argument names and their order are the same.
		/// </summary>
		public MutationQueryBuilder WithUserBreakEnd(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<object> userMissionListId = null, QueryBuilderParameter<object> userMissionId = null, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<LocationResultEnum?> locationResult = null, QueryBuilderParameter<string> serverVersion = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			if (userMissionListId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_mission_list_id",
					ArgumentValue = userMissionListId
				});
			}
			if (userMissionId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_mission_id",
					ArgumentValue = userMissionId
				});
			}
			if (endTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "endTime",
					ArgumentValue = endTime
				});
			}
			if (locationResult != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "location_result",
					ArgumentValue = locationResult
				});
			}
			if (serverVersion != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "server_version",
					ArgumentValue = serverVersion
				});
			}
			return WithObjectField("UserBreakEnd", alias, reportTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		public MutationQueryBuilder ExceptUserBreakEnd()
		{
			return ExceptField("UserBreakEnd");
		}

		/// <summary>
		/// updateUserMission requires _id and always sends it first. Each of the eight optional
		/// fields is added only when supplied. Example: a call with id and missionStatus sends _id
		/// then mission_status and nothing else.
		/// </summary>
		public MutationQueryBuilder WithUpdateUserMission(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<object> missionListId = null, QueryBuilderParameter<object> missionId = null, QueryBuilderParameter<string> userId = null, QueryBuilderParameter<MissionStatus?> missionStatus = null, QueryBuilderParameter<int?> checklistProgressValue = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<bool?> isDeleted = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var args = new List<QueryBuilderArgumentInfo>();
			args.Add(new QueryBuilderArgumentInfo
			{
				ArgumentName = "_id",
				ArgumentValue = id
			});
			if (missionListId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "missionList_id",
					ArgumentValue = missionListId
				});
			}
			if (missionId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "mission_id",
					ArgumentValue = missionId
				});
			}
			if (userId != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "user_id",
					ArgumentValue = userId
				});
			}
			// mission_status carries a nullable MissionStatus enum value.
			if (missionStatus != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "mission_status",
					ArgumentValue = missionStatus
				});
			}
			if (checklistProgressValue != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "checklist_progress_value",
					ArgumentValue = checklistProgressValue
				});
			}
			if (startTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "startTime",
					ArgumentValue = startTime
				});
			}
			if (endTime != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "endTime",
					ArgumentValue = endTime
				});
			}
			// isDeleted is a nullable bool, added only when the parameter itself was supplied.
			if (isDeleted != null)
			{
				args.Add(new QueryBuilderArgumentInfo
				{
					ArgumentName = "isDeleted",
					ArgumentValue = isDeleted
				});
			}
			return WithObjectField("updateUserMission", alias, userMissionTypeQueryBuilder, new GraphQlDirective[]{include, skip}, args);
		}
		
		/// <summary>
		/// Removes updateUserMission by the same literal that WithUpdateUserMission uses.
		/// </summary>
		public MutationQueryBuilder ExceptUpdateUserMission()
		{
			return ExceptField("updateUserMission");
		}
	}
}
