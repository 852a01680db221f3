/*
 * Builds the field selection of a GraphQL query operation whose root type is reported as
 * WfmAppSchema, with one fluent call per root field. A static table lists every root field by its
 * exact name and records whether it nests a sub-builder, and of which type, or is a leaf value.
 * Each WithX method collects only the optional arguments the caller supplied and adds the required
 * ones unconditionally. It then passes the field name, alias, nested builder, an include/skip
 * directive pair and the argument list to the inherited WithObjectField or WithScalarField. Each
 * ExceptX passes the same name to ExceptField, and every method returns a
 * WfmAppSchemaQueryBuilder, so one instance is configured by chaining calls after the constructor.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	/// <summary>
	/// The generic base is closed over this class itself. That is why the results of the inherited
	/// WithObjectField, WithScalarField, ExceptField and WithParameterInternal can be returned
	/// directly as WfmAppSchemaQueryBuilder with no cast, which keeps every call below chainable.
	/// </summary>
	public class WfmAppSchemaQueryBuilder : GraphQlQueryBuilder<WfmAppSchemaQueryBuilder>
	{
		/// <summary>
		/// Root type name handed to the base through this override. It is the GraphQL type whose
		/// fields the table below and the With and Except methods name, and GraphQL names are
		/// case-sensitive, so the string is used exactly as written.
		/// </summary>
		protected override string TypeName => "WfmAppSchema";
		/// <summary>
		/// Exposes the static table below as a read-only list view. Because the array is static and
		/// readonly, every instance of this builder shares the same list and the same FieldMetadata
		/// objects, so a change to any entry would be seen by all builders at once.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		/// <summary>
		/// One entry per root field, each Name spelled exactly as in the matching With and Except
		/// methods. Entries with IsComplex set carry the builder type for the field's sub-fields,
		/// and several types serve more than one field. DailyUserChecklistTypeQueryBuilder serves
		/// both checklist fields and OrganizationTypeQueryBuilder both organization lookups.
		/// ResellerTypeQueryBuilder serves Resellers and Resellers1, and
		/// UserMissionTypeQueryBuilder serves userMission, userMissionBytoday and
		/// UserMissionsByDate. Six entries give only a Name, matching the six methods that call
		/// WithScalarField: get_media, getEventsSourceObject, WfmUserStatusDetails,
		/// WfmUserHistorySummary, the size-details field and sendNotification.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata =
		{
			new FieldMetadata
			{
				// Names mix conventions (camelCase, PascalCase, underscores, an upper-case LW
				// prefix) and are used verbatim. Adding a root field therefore means adding an
				// entry here plus a With and Except pair that use the identical string, since the
				// name is written out separately in all three places.
				Name = "missionList",
				IsComplex = true,
				QueryBuilderType = typeof(MissionListTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "missionTemplates",
				IsComplex = true,
				QueryBuilderType = typeof(MissionTemplateTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "question",
				IsComplex = true,
				QueryBuilderType = typeof(QuestionTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "reports",
				IsComplex = true,
				QueryBuilderType = typeof(ReportTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "missions",
				IsComplex = true,
				QueryBuilderType = typeof(MissionTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "missionListAssignments",
				IsComplex = true,
				QueryBuilderType = typeof(MissionListAssignmentTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "checklist",
				IsComplex = true,
				QueryBuilderType = typeof(CheckListTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "dailyUserChecklist",
				IsComplex = true,
				QueryBuilderType = typeof(DailyUserChecklistTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "dailyReportChecklist",
				IsComplex = true,
				QueryBuilderType = typeof(DailyUserChecklistTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "facility",
				IsComplex = true,
				QueryBuilderType = typeof(FacilityTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "site",
				IsComplex = true,
				QueryBuilderType = typeof(SiteTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "client",
				IsComplex = true,
				QueryBuilderType = typeof(ClientTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "WfmUsers",
				IsComplex = true,
				QueryBuilderType = typeof(WfmUserTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "branch",
				IsComplex = true,
				QueryBuilderType = typeof(BranchTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "area",
				IsComplex = true,
				QueryBuilderType = typeof(AreaTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "userMissionList",
				IsComplex = true,
				QueryBuilderType = typeof(UserMissionListTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "userMission",
				IsComplex = true,
				QueryBuilderType = typeof(UserMissionTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "get_media"
			},
			new FieldMetadata
			{
				Name = "events",
				IsComplex = true,
				QueryBuilderType = typeof(EventTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "getEventsSourceObject"
			},
			new FieldMetadata
			{
				Name = "getApiVersion",
				IsComplex = true,
				QueryBuilderType = typeof(ApiVersionTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "WfmConfigrations",
				IsComplex = true,
				QueryBuilderType = typeof(ConfigrationTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "Resellers",
				IsComplex = true,
				QueryBuilderType = typeof(ResellerTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "OrganizationsByResellerId",
				IsComplex = true,
				QueryBuilderType = typeof(OrganizationTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "Subscribers",
				IsComplex = true,
				QueryBuilderType = typeof(SubscriberTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "OrganizationsByUserId",
				IsComplex = true,
				QueryBuilderType = typeof(OrganizationTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "WfmUserStatusCount",
				IsComplex = true,
				QueryBuilderType = typeof(WfmUserStatusCountTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "WfmUserStatusDetails"
			},
			new FieldMetadata
			{
				Name = "WfmUserHistorySummary"
			},
			new FieldMetadata
			{
				Name = "Resellers1",
				IsComplex = true,
				QueryBuilderType = typeof(ResellerTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "MongoDBSizeDetails"
			},
			new FieldMetadata
			{
				Name = "UserActivitySummary",
				IsComplex = true,
				QueryBuilderType = typeof(UserActivitySummaryTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "AllMissionAssignments",
				IsComplex = true,
				QueryBuilderType = typeof(AllMissionAssignmentTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "missionAssignments",
				IsComplex = true,
				QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "incidences",
				IsComplex = true,
				QueryBuilderType = typeof(IncidenceTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "userMissionBytoday",
				IsComplex = true,
				QueryBuilderType = typeof(UserMissionTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "locations",
				IsComplex = true,
				QueryBuilderType = typeof(LocationTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "tagSuggestions",
				IsComplex = true,
				QueryBuilderType = typeof(TagSuggestionsTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "ordertypes",
				IsComplex = true,
				QueryBuilderType = typeof(OrderedMissionTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "sendNotification"
			},
			new FieldMetadata
			{
				Name = "userTimeSheet",
				IsComplex = true,
				QueryBuilderType = typeof(UserTimeSheetTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "leaveApplications",
				IsComplex = true,
				QueryBuilderType = typeof(LeaveTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "requestTypes",
				IsComplex = true,
				QueryBuilderType = typeof(RequestTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "LWUserProfile",
				IsComplex = true,
				QueryBuilderType = typeof(LwUserProfileTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "LWUserTrackingData",
				IsComplex = true,
				QueryBuilderType = typeof(LwTrackingDataTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "OrderedQuestion",
				IsComplex = true,
				QueryBuilderType = typeof(OrderedQuestionTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "LW_UserConfigHistory",
				IsComplex = true,
				QueryBuilderType = typeof(LwUserConfigHistoryTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "dashBoardData",
				IsComplex = true,
				QueryBuilderType = typeof(DashboardDataQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "UserMissionsByDate",
				IsComplex = true,
				QueryBuilderType = typeof(UserMissionTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "UserLocations",
				IsComplex = true,
				QueryBuilderType = typeof(UserLocationTypeQueryBuilder)
			},
			new FieldMetadata
			{
				Name = "userTimeSheetByDay",
				IsComplex = true,
				QueryBuilderType = typeof(UserTimeSheetByDayTypeQueryBuilder)
			}
		};
		/// <summary>
		/// Passes the operation keyword "query" and an optional operation name to the base. With
		/// the default null, the name is left for the base to handle. Every With and Except call on
		/// the instance then shapes the selection of this one operation.
		/// </summary>
		public WfmAppSchemaQueryBuilder(string operationName = null) : base("query", operationName)
		{
		}

		/// <summary>
		/// Forwards a GraphQlQueryParameter&lt;T&gt; to the inherited WithParameterInternal and
		/// returns its result typed as this builder, so the call fits into the same chain as the
		/// field methods. It takes GraphQlQueryParameter, which is a different type from the
		/// QueryBuilderParameter used by every field argument below.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithParameter<T>(Infrastructure.Common.Interfaces.WFM.GraphQlQueryParameter<T> parameter)
		{
			return WithParameterInternal(parameter);
		}

		/// <summary>
		/// Adds missionList with a MissionListTypeQueryBuilder for its sub-fields. Every filter is
		/// optional, and a parameter left at null is simply not added. A call with only the builder
		/// therefore sends the field with no arguments, and one with just offset and limit sends
		/// exactly those two. The C# names are camelCase while the names sent follow the schema: id
		/// becomes _id, missionIds becomes mission_ids, orgId becomes org_id and dataType becomes
		/// data_type.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> missionIds = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> listName = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> description = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			// A new list for each call, so arguments from one use of this method never carry over
			// into another, for example when the same field is added twice under different
			// aliases.
			var arguments = new List<QueryBuilderArgumentInfo>();
			// The leading underscore in _id is part of the argument name, so editing this string
			// changes which argument is sent.
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (missionIds != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_ids", ArgumentValue = missionIds }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (listName != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "listName", ArgumentValue = listName }); }
			if (description != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description }); }
			// offset and limit are independent of each other. Either can be sent alone, and their
			// values go through unchecked because no range test is made here.
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			// sortBy carries an OrderByInputPair input object rather than a scalar, but it enters
			// the list the same way as every other argument.
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }

			// The directive array always has two slots, include first and skip second, even when
			// both are null; what happens to null slots is left to the inherited WithObjectField.
			// The alias is passed on exactly as given.
			return WithObjectField("missionList", alias, missionListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Hands the missionList name to the inherited ExceptField and returns its result for
		/// chaining. The string must stay identical to the table entry and to the one
		/// WithMissionList sends, or the two calls name different fields.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptMissionList()
		{
			return ExceptField("missionList");
		}

		/// <summary>
		/// Adds missionTemplates with a MissionTemplateTypeQueryBuilder. The three constraint flags
		/// are bool? values in a QueryBuilderParameter, and the null test looks at the wrapper, so
		/// a supplied false is still sent; only leaving a parameter at null omits it. activity
		/// takes the Activity enum. The remaining paging, org, data type, timestamp, isDeleted and
		/// sortBy filters are the same ones WithMissionList takes.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithMissionTemplates(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> description = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> startTimeConstraint = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> geoConstraint = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> checklistConstraint = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.Activity?> activity = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (description != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description }); }
			// startTimeConstraint, geoConstraint and checklistConstraint keep their camelCase
			// spelling when sent. orgId and dataType further down are converted to snake case.
			if (startTimeConstraint != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTimeConstraint", ArgumentValue = startTimeConstraint }); }
			if (geoConstraint != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "geoConstraint", ArgumentValue = geoConstraint }); }
			if (checklistConstraint != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklistConstraint", ArgumentValue = checklistConstraint }); }
			if (activity != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "activity", ArgumentValue = activity }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }

			// The argument list follows the order of the if statements above, which here is the
			// same as the signature order.
			return WithObjectField("missionTemplates", alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes missionTemplates to ExceptField, using the same string as the table and
		/// WithMissionTemplates.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptMissionTemplates()
		{
			return ExceptField("missionTemplates");
		}

		/// <summary>
		/// Adds the root field question with a QuestionTypeQueryBuilder. Unlike most list fields
		/// here, it has no createdAt, updatedAt or isDeleted filters but does accept sortBy.
		/// options and expectedAns are string sequences sent as list arguments, and questionsType
		/// takes a QuestionEnum value.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> question = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.QuestionEnum?> questionsType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isRequired = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> options = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> expectedAns = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			// This question argument is a text filter inside the field that is also called
			// question; the two only share a name.
			if (question != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "question", ArgumentValue = question }); }
			if (questionsType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "questionsType", ArgumentValue = questionsType }); }
			// isRequired is sent as is_required, while questionsType and expectedAns keep their
			// camelCase names.
			if (isRequired != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "is_required", ArgumentValue = isRequired }); }
			if (options != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "options", ArgumentValue = options }); }
			if (expectedAns != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "expectedAns", ArgumentValue = expectedAns }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }

			return WithObjectField("question", alias, questionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes question to ExceptField; it names the root field, not the question argument of
		/// WithQuestion.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptQuestion()
		{
			return ExceptField("question");
		}

		/// <summary>
		/// Adds reports with a ReportTypeQueryBuilder and takes the widest set of filters in this
		/// class, all optional. Identifiers and reportTime are typed object, so their values are
		/// forwarded without any type check here. location, media, qrDetail and nfcDetail take
		/// input-object pairs. The names sent mix conventions and must be kept as written,
		/// including user_missionList_id, QR_Detail, NFC_Detail, UserMisstionStatus and
		/// UserMisstionName.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithReports(ReportTypeQueryBuilder reportTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> userMissionId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> userMissionListId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> reportsType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.Priority?> priority = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> textData = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> reportTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.LocationInputPair> location = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.MediaReportInputPair> media = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> downloadMedia = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.QrDetailInputPair> qrDetail = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.NfcDetailInputPair> nfcDetail = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.ReportLevel?> reportLevel = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> createdByUser = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.MissionStatus?> userMisstionStatus = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userMisstionName = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> fromDate = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> toDate = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> submittedBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			// userMissionId and userMissionListId are sent as user_mission_id and
			// user_missionList_id; the second keeps a capital L inside an otherwise snake-case
			// name.
			if (userMissionId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_mission_id", ArgumentValue = userMissionId }); }
			if (userMissionListId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_missionList_id", ArgumentValue = userMissionListId }); }
			if (reportsType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportsType", ArgumentValue = reportsType }); }
			if (priority != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "priority", ArgumentValue = priority }); }
			if (textData != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "textData", ArgumentValue = textData }); }
			if (reportTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportTime", ArgumentValue = reportTime }); }
			if (location != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "location", ArgumentValue = location }); }
			// media takes a MediaReportInputPair, the same input type WithLeaveApplications
			// accepts, while downloadMedia is a separate bool? flag sent as download_media.
			if (media != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "media", ArgumentValue = media }); }
			if (downloadMedia != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "download_media", ArgumentValue = downloadMedia }); }
			// qrDetail and nfcDetail go out in upper case as QR_Detail and NFC_Detail.
			if (qrDetail != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "QR_Detail", ArgumentValue = qrDetail }); }
			if (nfcDetail != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "NFC_Detail", ArgumentValue = nfcDetail }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (reportLevel != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportLevel", ArgumentValue = reportLevel }); }
			if (createdByUser != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdByUser", ArgumentValue = createdByUser }); }
			// userMisstionStatus takes the MissionStatus enum and userMisstionName a string. Both
			// are sent with a leading capital, spelled the same way as their C# parameters.
			if (userMisstionStatus != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "UserMisstionStatus", ArgumentValue = userMisstionStatus }); }
			if (userMisstionName != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "UserMisstionName", ArgumentValue = userMisstionName }); }
			// fromDate and toDate are typed object here, so their form is whatever the supplied
			// value turns into. WithAllMissionAssignments and WithUserTimeSheet take date
			// arguments as strings instead.
			if (fromDate != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "fromDate", ArgumentValue = fromDate }); }
			if (toDate != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "toDate", ArgumentValue = toDate }); }
			if (submittedBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "submittedBy", ArgumentValue = submittedBy }); }

			return WithObjectField("reports", alias, reportTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes reports to ExceptField with the same spelling as the table entry.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptReports()
		{
			return ExceptField("reports");
		}

		/// <summary>
		/// Adds missions with a MissionTypeQueryBuilder. tags is a string sequence, and
		/// isExcludeTags is a separate flag sent next to it; this method only forwards the two and
		/// does not tie them together. startTime and duration are plain strings, while createdAt
		/// and updatedAt are DateTimeOffset values.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithMissions(MissionTypeQueryBuilder missionTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> description = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.Activity?> activity = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> startTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> checklistId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> tags = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isExcludeTags = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> duration = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (description != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description }); }
			if (activity != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "activity", ArgumentValue = activity }); }
			if (startTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime }); }
			// checklistId is typed object and sent as checklist_id; WithDailyReportChecklist sends
			// the same name from a string parameter.
			if (checklistId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_id", ArgumentValue = checklistId }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (tags != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags }); }
			// IsExcludeTags is the only argument in this method whose name starts with a capital
			// letter.
			if (isExcludeTags != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "IsExcludeTags", ArgumentValue = isExcludeTags }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (duration != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "duration", ArgumentValue = duration }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }

			return WithObjectField("missions", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes missions to ExceptField; it is a different string from missionList and
		/// missionAssignments.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptMissions()
		{
			return ExceptField("missions");
		}

		/// <summary>
		/// Adds missionListAssignments with a MissionListAssignmentTypeQueryBuilder. userId is a
		/// string while missionListId is an object sent as missionList_id. isAllDay, startTime and
		/// recursiveTaskListOnly follow sortBy in both the signature and the argument list.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithMissionListAssignments(MissionListAssignmentTypeQueryBuilder missionListAssignmentTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionListId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isAllDay = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> startTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> recursiveTaskListOnly = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (missionListId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "missionList_id", ArgumentValue = missionListId }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }
			if (isAllDay != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isAllDay", ArgumentValue = isAllDay }); }
			if (startTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime }); }
			// recursiveTaskListOnly is sent as recursiveTaskList_only; only the last part of the
			// name is snake-cased.
			if (recursiveTaskListOnly != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "recursiveTaskList_only", ArgumentValue = recursiveTaskListOnly }); }

			return WithObjectField("missionListAssignments", alias, missionListAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes missionListAssignments to ExceptField, spelled as in the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptMissionListAssignments()
		{
			return ExceptField("missionListAssignments");
		}

		/// <summary>
		/// Adds checklist with a CheckListTypeQueryBuilder; the type name has a capital L and the
		/// field name does not. questionId is a sequence of object identifiers sent as question_id,
		/// while question is a single string filter. order takes an OrderTypeEnum value and is a
		/// different argument from sortBy, which this method does not accept.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithChecklist(CheckListTypeQueryBuilder checkListTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> questionId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderTypeEnum?> order = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> question = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (questionId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "question_id", ArgumentValue = questionId }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (order != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "order", ArgumentValue = order }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (question != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "question", ArgumentValue = question }); }

			return WithObjectField("checklist", alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes checklist to ExceptField; dailyUserChecklist and dailyReportChecklist are
		/// distinct names with their own Except methods.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptChecklist()
		{
			return ExceptField("checklist");
		}

		/// <summary>
		/// Adds dailyUserChecklist using a DailyUserChecklistTypeQueryBuilder, the same builder
		/// type WithDailyReportChecklist takes. Filters include userMissionId (user_mission_id),
		/// attemptDate (attempt_date, typed object) and checklistAnswer, a ChecklistInputPair sent
		/// as checklist_answer. There is no sortBy, and offset and limit come before the date and
		/// answer filters in the list.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithDailyUserChecklist(DailyUserChecklistTypeQueryBuilder dailyUserChecklistTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> userMissionId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> attemptDate = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.ChecklistInputPair> checklistAnswer = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> submittedBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (userMissionId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_mission_id", ArgumentValue = userMissionId }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (attemptDate != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "attempt_date", ArgumentValue = attemptDate }); }
			if (checklistAnswer != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_answer", ArgumentValue = checklistAnswer }); }
			if (submittedBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "submittedBy", ArgumentValue = submittedBy }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }

			return WithObjectField("dailyUserChecklist", alias, dailyUserChecklistTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only dailyUserChecklist; ExceptDailyReportChecklist covers the other field built
		/// with the same builder type.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptDailyUserChecklist()
		{
			return ExceptField("dailyUserChecklist");
		}

		/// <summary>
		/// Adds dailyReportChecklist, which reuses DailyUserChecklistTypeQueryBuilder for its
		/// sub-fields; the parameter name also says dailyUserChecklist. Its filters match
		/// WithDailyUserChecklist except that checklistId, a string sent as checklist_id, stands
		/// where userMissionId would be.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithDailyReportChecklist(DailyUserChecklistTypeQueryBuilder dailyUserChecklistTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> checklistId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> attemptDate = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.ChecklistInputPair> checklistAnswer = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> submittedBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			// checklistId is a string here, whereas WithMissions sends checklist_id from an object
			// parameter.
			if (checklistId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_id", ArgumentValue = checklistId }); }
			if (attemptDate != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "attempt_date", ArgumentValue = attemptDate }); }
			if (checklistAnswer != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_answer", ArgumentValue = checklistAnswer }); }
			if (submittedBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "submittedBy", ArgumentValue = submittedBy }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }

			return WithObjectField("dailyReportChecklist", alias, dailyUserChecklistTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only dailyReportChecklist; dailyUserChecklist, which shares the builder type, has
		/// its own Except method.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptDailyReportChecklist()
		{
			return ExceptField("dailyReportChecklist");
		}

		/// <summary>
		/// Adds facility with a FacilityTypeQueryBuilder. Its filters describe the facility record
		/// itself: site link, name, ex_time, address, owner and description. It has no offset,
		/// limit, org or data type arguments, so a call with no filters sends the bare field.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithFacility(FacilityTypeQueryBuilder facilityTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> siteId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> exTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> address = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> owner = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> description = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			// siteId is a single object value here; WithBranch sends site_id from a sequence
			// instead.
			if (siteId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "site_id", ArgumentValue = siteId }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			// exTime is sent as ex_time; WithSite, WithClient and WithBranch use the same mapping.
			if (exTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ex_time", ArgumentValue = exTime }); }
			if (address != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "address", ArgumentValue = address }); }
			if (owner != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "owner", ArgumentValue = owner }); }
			if (description != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description }); }

			return WithObjectField("facility", alias, facilityTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes facility to ExceptField with the table's spelling.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptFacility()
		{
			return ExceptField("facility");
		}

		/// <summary>
		/// Adds site with a SiteTypeQueryBuilder. branchId is a single object sent as branch_id,
		/// and facilityId is a sequence sent as facility_id. The remaining descriptive filters
		/// match WithFacility, again with no paging arguments.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithSite(SiteTypeQueryBuilder siteTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> branchId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> facilityId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> exTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> address = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> owner = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> description = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (branchId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "branch_id", ArgumentValue = branchId }); }
			if (facilityId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "facility_id", ArgumentValue = facilityId }); }
			if (exTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ex_time", ArgumentValue = exTime }); }
			if (address != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "address", ArgumentValue = address }); }
			if (owner != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "owner", ArgumentValue = owner }); }
			if (description != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description }); }

			return WithObjectField("site", alias, siteTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes site to ExceptField, the same string WithSite uses.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptSite()
		{
			return ExceptField("site");
		}

		/// <summary>
		/// Adds client with a ClientTypeQueryBuilder. branchId is a sequence here, unlike WithSite
		/// where it is a single value, and logo is a string filter only this field accepts. The
		/// list starts with _id and branch_id, then the descriptive strings in signature order.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithClient(ClientTypeQueryBuilder clientTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> branchId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> exTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> logo = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> owner = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> description = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (branchId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "branch_id", ArgumentValue = branchId }); }
			if (exTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ex_time", ArgumentValue = exTime }); }
			if (logo != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "logo", ArgumentValue = logo }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (owner != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "owner", ArgumentValue = owner }); }
			if (description != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description }); }

			return WithObjectField("client", alias, clientTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes client to ExceptField with the spelling from the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptClient()
		{
			return ExceptField("client");
		}

		/// <summary>
		/// Adds the WfmUsers field, named with a capital W, with a WfmUserTypeQueryBuilder. It
		/// takes only six optional filters, and orgId comes before offset and limit both in the
		/// signature and in the list that is built.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithWfmUsers(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }

			return WithObjectField("WfmUsers", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes WfmUsers, capital W included, to ExceptField.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptWfmUsers()
		{
			return ExceptField("WfmUsers");
		}

		/// <summary>
		/// Adds branch with a BranchTypeQueryBuilder. siteId is a sequence of object identifiers
		/// sent as site_id, and the other filters are the descriptive strings WithFacility also
		/// takes. A call with none of them sends the bare field.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithBranch(BranchTypeQueryBuilder branchTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> siteId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> exTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> address = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> owner = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> description = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (siteId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "site_id", ArgumentValue = siteId }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (exTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ex_time", ArgumentValue = exTime }); }
			if (address != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "address", ArgumentValue = address }); }
			if (owner != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "owner", ArgumentValue = owner }); }
			if (description != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description }); }

			return WithObjectField("branch", alias, branchTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes branch to ExceptField, spelled as in the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptBranch()
		{
			return ExceptField("branch");
		}

		/// <summary>
		/// Adds area with an AreaTypeQueryBuilder. All five filters are single object identifiers,
		/// each sent under its snake-case name: _id, client_id, branch_id, site_id and facility_id.
		/// There are no descriptive, paging or sorting arguments.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithArea(AreaTypeQueryBuilder areaTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> clientId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> branchId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> siteId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> facilityId = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (clientId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "client_id", ArgumentValue = clientId }); }
			if (branchId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "branch_id", ArgumentValue = branchId }); }
			if (siteId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "site_id", ArgumentValue = siteId }); }
			if (facilityId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "facility_id", ArgumentValue = facilityId }); }

			return WithObjectField("area", alias, areaTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes area to ExceptField with the same string WithArea sends.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptArea()
		{
			return ExceptField("area");
		}

		/// <summary>
		/// Adds userMissionList with a UserMissionListTypeQueryBuilder. progressValue and
		/// performanceValue are int? filters sent as progress_value and performance_value, while
		/// startTime and endTime are typed object. submittedBy is added last, after sortBy.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithUserMissionList(UserMissionListTypeQueryBuilder userMissionListTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> progressValue = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionListId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> startTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> endTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> performanceValue = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> submittedBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (progressValue != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "progress_value", ArgumentValue = progressValue }); }
			if (missionListId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "missionList_id", ArgumentValue = missionListId }); }
			if (startTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime }); }
			if (endTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "endTime", ArgumentValue = endTime }); }
			if (performanceValue != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "performance_value", ArgumentValue = performanceValue }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }
			if (submittedBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "submittedBy", ArgumentValue = submittedBy }); }

			return WithObjectField("userMissionList", alias, userMissionListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes userMissionList to ExceptField; it is a different name from missionList and
		/// userMission.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptUserMissionList()
		{
			return ExceptField("userMissionList");
		}

		/// <summary>
		/// Adds userMission with a UserMissionTypeQueryBuilder, the builder type also taken by
		/// WithUserMissionBytoday and WithUserMissionsByDate. missionStatus takes the MissionStatus
		/// enum and is sent as mission_status, and checklistProgressValue becomes
		/// checklist_progress_value. userId follows dataType in the list, matching its place in the
		/// signature.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithUserMission(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionListId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.MissionStatus?> missionStatus = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> checklistProgressValue = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> startTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> endTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> submittedBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (missionListId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "missionList_id", ArgumentValue = missionListId }); }
			if (missionId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_id", ArgumentValue = missionId }); }
			if (missionStatus != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_status", ArgumentValue = missionStatus }); }
			if (checklistProgressValue != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_progress_value", ArgumentValue = checklistProgressValue }); }
			if (startTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime }); }
			if (endTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "endTime", ArgumentValue = endTime }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }
			if (submittedBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "submittedBy", ArgumentValue = submittedBy }); }

			return WithObjectField("userMission", alias, userMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only userMission; userMissionBytoday and UserMissionsByDate share its builder type
		/// but are separate fields with their own Except methods.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptUserMission()
		{
			return ExceptField("userMission");
		}

		/// <summary>
		/// Adds get_media, a leaf field with no sub-builder, through WithScalarField. Its id has no
		/// default and is added without a null check, so the _id argument is in the list on every
		/// call.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithGetMedia(Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> id, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });

			return WithScalarField("get_media", alias, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes get_media, underscore included, to ExceptField, matching the table entry.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptGetMedia()
		{
			return ExceptField("get_media");
		}

		/// <summary>
		/// Adds events with an EventTypeQueryBuilder. documentId is sent as document_Id with a
		/// capital I, and eventRemarks is a sequence of nullable EventRemarksType values. createdBy
		/// is a sequence of strings rather than the single string other methods take. There is no
		/// _id filter and no sortBy.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithEvents(EventTypeQueryBuilder eventTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> documentId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.EventSourceType?> eventSource = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.Event?> eventOperationType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<Infrastructure.Common.Interfaces.WFM.EventRemarksType?>> eventRemarks = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.EventObjectReturnType?> eventObjectReturnType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> createdBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> fromDate = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> toDate = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isExcludeEventRemarks = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> submittedBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (documentId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "document_Id", ArgumentValue = documentId }); }
			if (eventSource != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "eventSource", ArgumentValue = eventSource }); }
			if (eventOperationType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "eventOperationType", ArgumentValue = eventOperationType }); }
			if (eventRemarks != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "eventRemarks", ArgumentValue = eventRemarks }); }
			if (eventObjectReturnType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "eventObjectReturnType", ArgumentValue = eventObjectReturnType }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (createdBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdBy", ArgumentValue = createdBy }); }
			if (fromDate != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "fromDate", ArgumentValue = fromDate }); }
			if (toDate != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "toDate", ArgumentValue = toDate }); }
			// IsExcludeEventRemarks starts with a capital letter, like IsExcludeTags in
			// WithMissions, and is sent next to eventRemarks without being tied to it here.
			if (isExcludeEventRemarks != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "IsExcludeEventRemarks", ArgumentValue = isExcludeEventRemarks }); }
			if (submittedBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "submittedBy", ArgumentValue = submittedBy }); }

			return WithObjectField("events", alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes events to ExceptField with the table's spelling.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptEvents()
		{
			return ExceptField("events");
		}

		/// <summary>
		/// Adds the leaf field getEventsSourceObject. sourceId and sourceName are both required and
		/// added without checks, as source_id then source_name. The field therefore always carries
		/// exactly these two arguments in that order.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithGetEventsSourceObject(Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> sourceId, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> sourceName, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "source_id", ArgumentValue = sourceId });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "source_name", ArgumentValue = sourceName });

			return WithScalarField("getEventsSourceObject", alias, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes getEventsSourceObject to ExceptField, spelled as in the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptGetEventsSourceObject()
		{
			return ExceptField("getEventsSourceObject");
		}

		/// <summary>
		/// Adds getApiVersion with an ApiVersionTypeQueryBuilder. The field takes no arguments, so
		/// the WithObjectField overload without an argument list is used and only the alias and
		/// directives go with it.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithGetApiVersion(ApiVersionTypeQueryBuilder apiVersionTypeQueryBuilder, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			return WithObjectField("getApiVersion", alias, apiVersionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}


		/// <summary>
		/// Passes getApiVersion to ExceptField with the same string WithGetApiVersion uses.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptGetApiVersion()
		{
			return ExceptField("getApiVersion");
		}

		/// <summary>
		/// Adds WfmConfigrations with a ConfigrationTypeQueryBuilder through the WithObjectField
		/// overload without arguments. The field string is spelled exactly as in the table and in
		/// ExceptWfmConfigrations, and the three must stay identical.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithWfmConfigrations(ConfigrationTypeQueryBuilder configrationTypeQueryBuilder, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			return WithObjectField("WfmConfigrations", alias, configrationTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}


		/// <summary>
		/// Passes WfmConfigrations to ExceptField, spelled exactly as the table entry.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptWfmConfigrations()
		{
			return ExceptField("WfmConfigrations");
		}

		/// <summary>
		/// Adds Resellers with a ResellerTypeQueryBuilder. Its two optional filters are sent in
		/// upper case as ID and NAME, not as _id and name like most other fields here.
		/// WithResellers1 takes the same two plus notTree.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithResellers(ResellerTypeQueryBuilder resellerTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ID", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "NAME", ArgumentValue = name }); }

			return WithObjectField("Resellers", alias, resellerTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only Resellers; Resellers1 shares the builder type but has its own Except method.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptResellers()
		{
			return ExceptField("Resellers");
		}

		/// <summary>
		/// Adds OrganizationsByResellerId with an OrganizationTypeQueryBuilder. id is required and
		/// always added as ID; key is optional and, when supplied, follows it as KEY.
		/// WithOrganizationsByUserId uses the same builder type but takes no key.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithOrganizationsByResellerId(OrganizationTypeQueryBuilder organizationTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> id, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> key = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ID", ArgumentValue = id });
			if (key != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "KEY", ArgumentValue = key }); }

			return WithObjectField("OrganizationsByResellerId", alias, organizationTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only OrganizationsByResellerId; OrganizationsByUserId, built with the same type,
		/// has its own Except method.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptOrganizationsByResellerId()
		{
			return ExceptField("OrganizationsByResellerId");
		}

		/// <summary>
		/// Adds Subscribers with a SubscriberTypeQueryBuilder. All three filters are optional
		/// strings sent in upper case as ID, ORGANIZATION_ID and NAME. organizationId here is a
		/// string, while most orgId filters in this class are int? and are sent as org_id.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithSubscribers(SubscriberTypeQueryBuilder subscriberTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> organizationId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ID", ArgumentValue = id }); }
			if (organizationId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ORGANIZATION_ID", ArgumentValue = organizationId }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "NAME", ArgumentValue = name }); }

			return WithObjectField("Subscribers", alias, subscriberTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes Subscribers to ExceptField, capitalised as in the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptSubscribers()
		{
			return ExceptField("Subscribers");
		}

		/// <summary>
		/// Adds OrganizationsByUserId with an OrganizationTypeQueryBuilder and one required id,
		/// always sent as ID. Although the field name mentions a user id, the argument name is ID,
		/// not user_id.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithOrganizationsByUserId(OrganizationTypeQueryBuilder organizationTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> id, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ID", ArgumentValue = id });

			return WithObjectField("OrganizationsByUserId", alias, organizationTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only OrganizationsByUserId; OrganizationsByResellerId is a separate string.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptOrganizationsByUserId()
		{
			return ExceptField("OrganizationsByUserId");
		}

		/// <summary>
		/// Adds WfmUserStatusCount with a WfmUserStatusCountTypeQueryBuilder. orgId is a required
		/// QueryBuilderParameter&lt;int&gt;, not int?, and is always added as org_id, so this
		/// method has no path that leaves the organization argument out.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithWfmUserStatusCount(WfmUserStatusCountTypeQueryBuilder wfmUserStatusCountTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int> orgId, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });

			return WithObjectField("WfmUserStatusCount", alias, wfmUserStatusCountTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes WfmUserStatusCount to ExceptField, matching the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptWfmUserStatusCount()
		{
			return ExceptField("WfmUserStatusCount");
		}

		/// <summary>
		/// Adds the leaf field WfmUserStatusDetails. orgId is required and userState optional, but
		/// the list puts user_state first when present and org_id last. Supplying both yields
		/// user_state, org_id; supplying orgId alone yields just org_id.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithWfmUserStatusDetails(Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int> orgId, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userState = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (userState != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_state", ArgumentValue = userState }); }
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });

			return WithScalarField("WfmUserStatusDetails", alias, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes WfmUserStatusDetails to ExceptField; it is a separate name from
		/// WfmUserStatusCount.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptWfmUserStatusDetails()
		{
			return ExceptField("WfmUserStatusDetails");
		}

		/// <summary>
		/// Adds the leaf field WfmUserHistorySummary. Its only argument, user_id, is optional, so a
		/// call without userId hands an empty list to WithScalarField.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithWfmUserHistorySummary(Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }

			return WithScalarField("WfmUserHistorySummary", alias, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes WfmUserHistorySummary to ExceptField with the table's spelling.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptWfmUserHistorySummary()
		{
			return ExceptField("WfmUserHistorySummary");
		}

		/// <summary>
		/// Adds Resellers1, a second root field built with the same ResellerTypeQueryBuilder as
		/// Resellers. It accepts the same upper-case ID and NAME filters plus notTree, a bool? sent
		/// under that camelCase name. A query that needs notTree must use this method, since
		/// WithResellers has no such parameter.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithResellers1(ResellerTypeQueryBuilder resellerTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> notTree = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "ID", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "NAME", ArgumentValue = name }); }
			if (notTree != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "notTree", ArgumentValue = notTree }); }

			return WithObjectField("Resellers1", alias, resellerTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only Resellers1; Resellers is a separate string with its own Except method.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptResellers1()
		{
			return ExceptField("Resellers1");
		}

		/// <summary>
		/// Adds a leaf size-details field with no arguments, using the WithScalarField overload
		/// without a list. The method name writes Db in mixed case, while the string sent keeps the
		/// upper-case DB of the table entry.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithMongoDbSizeDetails(string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			return WithScalarField("MongoDBSizeDetails", alias, new GraphQlDirective[] { include, skip });
		}


		/// <summary>
		/// Passes the same size-details string as WithMongoDbSizeDetails, with its upper-case DB,
		/// to ExceptField.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptMongoDbSizeDetails()
		{
			return ExceptField("MongoDBSizeDetails");
		}

		/// <summary>
		/// Adds UserActivitySummary with a UserActivitySummaryTypeQueryBuilder. All four arguments
		/// are required and added without checks, in the order user_id, org_id, from_date, to_date.
		/// orgId is a non-nullable int and the two dates are typed object. The dates are sent under
		/// snake-case names, unlike the fromDate and toDate of WithReports and WithEvents.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithUserActivitySummary(UserActivitySummaryTypeQueryBuilder userActivitySummaryTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int> orgId, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> fromDate, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> toDate, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "from_date", ArgumentValue = fromDate });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "to_date", ArgumentValue = toDate });

			return WithObjectField("UserActivitySummary", alias, userActivitySummaryTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes UserActivitySummary to ExceptField, spelled as in the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptUserActivitySummary()
		{
			return ExceptField("UserActivitySummary");
		}

		/// <summary>
		/// Adds AllMissionAssignments with an AllMissionAssignmentTypeQueryBuilder. The three
		/// required string arguments are sent as user_id, From_Date and To_date. The two date names
		/// are capitalised differently and are sent exactly as written, so they must not be made
		/// uniform when editing.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithAllMissionAssignments(AllMissionAssignmentTypeQueryBuilder allMissionAssignmentTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> fromDate, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> toDate, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "From_Date", ArgumentValue = fromDate });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "To_date", ArgumentValue = toDate });

			return WithObjectField("AllMissionAssignments", alias, allMissionAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only AllMissionAssignments; missionAssignments is a separate lower-case field with
		/// its own Except method.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptAllMissionAssignments()
		{
			return ExceptField("AllMissionAssignments");
		}

		/// <summary>
		/// Adds missionAssignments with a MissionAssignmentTypeQueryBuilder. priority takes
		/// OneToTenPriority rather than the Priority enum used by WithReports, and missionId is
		/// sent as mission_id. startTime is a string placed between createdAt and updatedAt, and
		/// isAllDay comes last, both following the signature order.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithMissionAssignments(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OneToTenPriority?> priority = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> startTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isAllDay = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (priority != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "priority", ArgumentValue = priority }); }
			if (missionId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_id", ArgumentValue = missionId }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (startTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }
			if (isAllDay != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isAllDay", ArgumentValue = isAllDay }); }

			return WithObjectField("missionAssignments", alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes missionAssignments, lower-case m, to ExceptField.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptMissionAssignments()
		{
			return ExceptField("missionAssignments");
		}

		/// <summary>
		/// Adds incidences with an IncidenceTypeQueryBuilder. Apart from _id, its only
		/// field-specific filter is types, an IncidenceTypesInputPair input object. The rest are
		/// the common paging, org, data type, timestamp, isDeleted and sortBy arguments.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithIncidences(IncidenceTypeQueryBuilder incidenceTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.IncidenceTypesInputPair> types = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (types != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "types", ArgumentValue = types }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }

			return WithObjectField("incidences", alias, incidenceTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes incidences to ExceptField with the table's spelling.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptIncidences()
		{
			return ExceptField("incidences");
		}

		/// <summary>
		/// Adds userMissionBytoday with the same UserMissionTypeQueryBuilder as WithUserMission.
		/// Its filters are those of WithUserMission plus missionAssignmentId, sent as
		/// mission_assignment_id between isDeleted and sortBy. For example, passing only userId and
		/// missionAssignmentId yields the list user_id, mission_assignment_id.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithUserMissionBytoday(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionListId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.MissionStatus?> missionStatus = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> checklistProgressValue = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> startTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> endTime = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionAssignmentId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> submittedBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (missionListId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "missionList_id", ArgumentValue = missionListId }); }
			if (missionId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_id", ArgumentValue = missionId }); }
			if (missionStatus != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_status", ArgumentValue = missionStatus }); }
			if (checklistProgressValue != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklist_progress_value", ArgumentValue = checklistProgressValue }); }
			if (startTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTime", ArgumentValue = startTime }); }
			if (endTime != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "endTime", ArgumentValue = endTime }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (missionAssignmentId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_assignment_id", ArgumentValue = missionAssignmentId }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }
			if (submittedBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "submittedBy", ArgumentValue = submittedBy }); }

			return WithObjectField("userMissionBytoday", alias, userMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only userMissionBytoday; userMission and UserMissionsByDate share its builder type
		/// and have their own Except methods.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptUserMissionBytoday()
		{
			return ExceptField("userMissionBytoday");
		}

		/// <summary>
		/// Adds locations with a LocationTypeQueryBuilder. location takes a LocationInputPair input
		/// object, the same type WithReports accepts, and zoomLevel is an int? sent as zoom_level.
		/// isLatest is a bool? added after sortBy.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithLocations(LocationTypeQueryBuilder locationTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> description = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.LocationInputPair> location = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> zoomLevel = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isLatest = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (description != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description }); }
			if (location != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "location", ArgumentValue = location }); }
			if (zoomLevel != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "zoom_level", ArgumentValue = zoomLevel }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }
			if (isLatest != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isLatest", ArgumentValue = isLatest }); }

			return WithObjectField("locations", alias, locationTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes locations to ExceptField; UserLocations is a different field with its own Except
		/// method.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptLocations()
		{
			return ExceptField("locations");
		}

		/// <summary>
		/// Adds tagSuggestions with a TagSuggestionsTypeQueryBuilder. tags is a single string here,
		/// whereas WithMissions takes tags as a sequence of strings. The remaining filters are the
		/// common paging, org, data type, timestamp, isDeleted and sortBy set.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithTagSuggestions(TagSuggestionsTypeQueryBuilder tagSuggestionsTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> tags = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (tags != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }

			return WithObjectField("tagSuggestions", alias, tagSuggestionsTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes tagSuggestions to ExceptField, spelled as in the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptTagSuggestions()
		{
			return ExceptField("tagSuggestions");
		}

		/// <summary>
		/// Adds the ordertypes field, whose sub-fields come from an OrderedMissionTypeQueryBuilder;
		/// the method name follows the field rather than the builder type. serialNumber, minTimes
		/// and maxTimes are int? filters sent as serial_number, min_times and max_times, and each
		/// is forwarded on its own.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithOrdertypes(OrderedMissionTypeQueryBuilder orderedMissionTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> missionId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> serialNumber = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> minTimes = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> maxTimes = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.DataListType?> dataType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> updatedAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.OrderByInputPair> sortBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (missionId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_id", ArgumentValue = missionId }); }
			if (serialNumber != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "serial_number", ArgumentValue = serialNumber }); }
			if (minTimes != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "min_times", ArgumentValue = minTimes }); }
			if (maxTimes != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "max_times", ArgumentValue = maxTimes }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (dataType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "data_type", ArgumentValue = dataType }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (updatedAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "updatedAt", ArgumentValue = updatedAt }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (sortBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "sortBy", ArgumentValue = sortBy }); }

			return WithObjectField("ordertypes", alias, orderedMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes ordertypes, all lower case, to ExceptField.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptOrdertypes()
		{
			return ExceptField("ordertypes");
		}

		/// <summary>
		/// Adds sendNotification as a leaf field of this query. All nine arguments are required
		/// strings added without checks, so the field always carries nine arguments in signature
		/// order. That order is user_id, then the six names prefixed Notification_, then title and
		/// body.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithSendNotification(Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> notificationCategory, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> notificationDateTime, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> notificationDocumentId, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> notificationPriority, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> notificationApiType, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> notificationApiName, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> title, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> body, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "Notification_Category", ArgumentValue = notificationCategory });
			// Notification_dateTime has a lower-case d, while the other names after the prefix use
			// Pascal case. The value is a plain string, and no date formatting is applied here.
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "Notification_dateTime", ArgumentValue = notificationDateTime });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "Notification_DocumentId", ArgumentValue = notificationDocumentId });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "Notification_Priority", ArgumentValue = notificationPriority });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "Notification_API_Type", ArgumentValue = notificationApiType });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "Notification_API_Name", ArgumentValue = notificationApiName });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "title", ArgumentValue = title });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "body", ArgumentValue = body });

			return WithScalarField("sendNotification", alias, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes sendNotification to ExceptField with the same string the table uses.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptSendNotification()
		{
			return ExceptField("sendNotification");
		}

		/// <summary>
		/// Adds userTimeSheet with a UserTimeSheetTypeQueryBuilder. fromDate and toDate are
		/// required strings and always sent; userId and limit are optional. The list puts user_id
		/// first when present even though it is declared after the dates. A full call therefore
		/// produces user_id, fromDate, toDate, limit, and a call with dates only produces fromDate,
		/// toDate.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithUserTimeSheet(UserTimeSheetTypeQueryBuilder userTimeSheetTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> fromDate, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> toDate, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "fromDate", ArgumentValue = fromDate });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "toDate", ArgumentValue = toDate });
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }

			return WithObjectField("userTimeSheet", alias, userTimeSheetTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only userTimeSheet; userTimeSheetByDay is a separate string with its own Except
		/// method.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptUserTimeSheet()
		{
			return ExceptField("userTimeSheet");
		}

		/// <summary>
		/// Adds leaveApplications with a LeaveTypeQueryBuilder. from and to are DateTimeOffset?
		/// values sent under those short names, requestType is typed object, and media reuses the
		/// MediaReportInputPair from WithReports. orgId is a string here rather than an int?, yet
		/// it is still sent as org_id.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithLeaveApplications(LeaveTypeQueryBuilder leaveTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> from = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> to = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> requestType = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<Infrastructure.Common.Interfaces.WFM.MediaReportInputPair> media = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> createdBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (from != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "from", ArgumentValue = from }); }
			if (to != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "to", ArgumentValue = to }); }
			if (requestType != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "requestType", ArgumentValue = requestType }); }
			if (media != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "media", ArgumentValue = media }); }
			if (createdBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdBy", ArgumentValue = createdBy }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }

			return WithObjectField("leaveApplications", alias, leaveTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes leaveApplications to ExceptField, spelled as in the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptLeaveApplications()
		{
			return ExceptField("leaveApplications");
		}

		/// <summary>
		/// Adds requestTypes with a RequestTypeQueryBuilder. Its filters are _id, name, org_id
		/// (int? here), createdBy, isDeleted and paging, with offset and limit last in the list.
		/// There is no sortBy or data type argument.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithRequestTypes(RequestTypeQueryBuilder requestTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> name = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> createdBy = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<bool?> isDeleted = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> offset = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (name != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (createdBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdBy", ArgumentValue = createdBy }); }
			if (isDeleted != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted }); }
			if (offset != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "offset", ArgumentValue = offset }); }
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }

			return WithObjectField("requestTypes", alias, requestTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes requestTypes to ExceptField with the table's spelling.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptRequestTypes()
		{
			return ExceptField("requestTypes");
		}

		/// <summary>
		/// Adds LWUserProfile with a LwUserProfileTypeQueryBuilder. The method and type write Lw,
		/// while the field string keeps the upper-case LW of the table. userId is the only argument
		/// and is optional, so the field may be sent bare.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithLwUserProfile(LwUserProfileTypeQueryBuilder lwUserProfileTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }

			return WithObjectField("LWUserProfile", alias, lwUserProfileTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes LWUserProfile, upper-case LW included, to ExceptField.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptLwUserProfile()
		{
			return ExceptField("LWUserProfile");
		}

		/// <summary>
		/// Adds LWUserTrackingData with a LwTrackingDataTypeQueryBuilder. Like WithLwUserProfile,
		/// it takes a single optional user_id and nothing else.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithLwUserTrackingData(LwTrackingDataTypeQueryBuilder lwTrackingDataTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }

			return WithObjectField("LWUserTrackingData", alias, lwTrackingDataTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes LWUserTrackingData, upper-case LW included, to ExceptField.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptLwUserTrackingData()
		{
			return ExceptField("LWUserTrackingData");
		}

		/// <summary>
		/// Adds OrderedQuestion with an OrderedQuestionTypeQueryBuilder. Its three optional
		/// filters, _id, question_id and serial_number, parallel the identifier and serial number
		/// filters of WithOrdertypes but without paging or sorting. questionId is a single object
		/// value here, not the sequence WithChecklist takes.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithOrderedQuestion(OrderedQuestionTypeQueryBuilder orderedQuestionTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> questionId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> serialNumber = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (questionId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "question_id", ArgumentValue = questionId }); }
			if (serialNumber != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "serial_number", ArgumentValue = serialNumber }); }

			return WithObjectField("OrderedQuestion", alias, orderedQuestionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes OrderedQuestion to ExceptField, capitalised as in the table.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptOrderedQuestion()
		{
			return ExceptField("OrderedQuestion");
		}

		/// <summary>
		/// Adds LW_UserConfigHistory, whose field string has an underscore after LW while the
		/// method and builder names do not. Its filters are _id, user_id, org_id (int?), createdAt
		/// and createdBy (a string), all optional.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithLwUserConfigHistory(LwUserConfigHistoryTypeQueryBuilder lwUserConfigHistoryTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<object> id = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<System.DateTimeOffset?> createdAt = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> createdBy = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (id != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (createdAt != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdAt", ArgumentValue = createdAt }); }
			if (createdBy != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "createdBy", ArgumentValue = createdBy }); }

			return WithObjectField("LW_UserConfigHistory", alias, lwUserConfigHistoryTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes LW_UserConfigHistory, underscore included, to ExceptField.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptLwUserConfigHistory()
		{
			return ExceptField("LW_UserConfigHistory");
		}

		/// <summary>
		/// Adds dashBoardData with a DashboardDataQueryBuilder through the WithObjectField overload
		/// without arguments. The field string has a capital B, unlike the builder type's
		/// Dashboard, and it is the same string the table and ExceptDashBoardData use.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithDashBoardData(DashboardDataQueryBuilder dashboardDataQueryBuilder, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			return WithObjectField("dashBoardData", alias, dashboardDataQueryBuilder, new GraphQlDirective[] { include, skip });
		}


		/// <summary>
		/// Passes dashBoardData, capital B included, to ExceptField.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptDashBoardData()
		{
			return ExceptField("dashBoardData");
		}

		/// <summary>
		/// Adds UserMissionsByDate, the third field built with UserMissionTypeQueryBuilder. userId
		/// and date are both required strings, always added as user_id then date. Unlike
		/// WithUserMission, no other filter can be supplied.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithUserMissionsByDate(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> date, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "date", ArgumentValue = date });

			return WithObjectField("UserMissionsByDate", alias, userMissionTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only UserMissionsByDate; userMission and userMissionBytoday share its builder type
		/// and have their own Except methods.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptUserMissionsByDate()
		{
			return ExceptField("UserMissionsByDate");
		}

		/// <summary>
		/// Adds UserLocations with a UserLocationTypeQueryBuilder. Both filters are optional, and
		/// org_id is added before user_id. With neither set, the field is sent bare.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithUserLocations(UserLocationTypeQueryBuilder userLocationTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> orgId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (orgId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId }); }
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }

			return WithObjectField("UserLocations", alias, userLocationTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Passes UserLocations, capital U, to ExceptField; locations is a separate field.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptUserLocations()
		{
			return ExceptField("UserLocations");
		}

		/// <summary>
		/// Adds userTimeSheetByDay with a UserTimeSheetByDayTypeQueryBuilder, handling its
		/// arguments the same way as WithUserTimeSheet. Required fromDate and toDate are always
		/// sent, user_id is placed ahead of them when given, and limit comes last.
		/// </summary>
		public WfmAppSchemaQueryBuilder WithUserTimeSheetByDay(UserTimeSheetByDayTypeQueryBuilder userTimeSheetByDayTypeQueryBuilder, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> fromDate, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> toDate, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<string> userId = null, Infrastructure.Common.Interfaces.WFM.QueryBuilderParameter<int?> limit = null, string alias = null, Infrastructure.Common.Interfaces.WFM.IncludeDirective include = null, Infrastructure.Common.Interfaces.WFM.SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			if (userId != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId }); }
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "fromDate", ArgumentValue = fromDate });
			arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "toDate", ArgumentValue = toDate });
			if (limit != null) { arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "limit", ArgumentValue = limit }); }

			return WithObjectField("userTimeSheetByDay", alias, userTimeSheetByDayTypeQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}


		/// <summary>
		/// Names only userTimeSheetByDay; userTimeSheet is a separate string with its own Except
		/// method.
		/// </summary>
		public WfmAppSchemaQueryBuilder ExceptUserTimeSheetByDay()
		{
			return ExceptField("userTimeSheetByDay");
		}
	}
}
