/*
 * Builds GraphQL mutation operations for mission lists, mission templates, questions and reports
 * through chained calls on one builder object. Each With method turns its C# parameters into an
 * ordered list of name/value argument entries. It hands that list to the inherited WithObjectField
 * together with the mutation field name, an optional alias, the child type builder and an
 * include/skip directive pair. Each Except method passes the same field name to the inherited
 * ExceptField. The class gives the base the type name "Mutation", the operation keyword "mutation"
 * and the field metadata list, and every method returns a MutationQueryBuilder so calls can be
 * chained.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public partial class MutationQueryBuilder: GraphQlQueryBuilder<MutationQueryBuilder>
	{
		/// <summary>
		/// Names the GraphQL type whose fields this builder selects; it must stay "Mutation" for
		/// the field names used below to belong to it.
		/// </summary>
		protected override string TypeName
		{
			get { return "Mutation"; }
		}

		/// <summary>
		/// Exposes AllFieldMetadata as the full field list of the Mutation type, so the base
		/// builder can work over every field this partial class knows about.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields
		{
			get { return AllFieldMetadata; }
		}

		/// <summary>
		/// Passes the operation keyword "mutation" to the base; operationName is optional and stays
		/// null when the caller gives none.
		/// </summary>
		public MutationQueryBuilder(string operationName = null)
			: base("mutation", operationName)
		{
		}
		
		/// <summary>
		/// Registers a variable for the operation by forwarding to WithParameterInternal and
		/// returning its result, so variable declarations chain like field selections.
		/// </summary>
		public MutationQueryBuilder WithParameter<T>(GraphQlQueryParameter<T> parameter)
		{
			return WithParameterInternal(parameter);
		}
		
		/// <summary>
		/// Selects the addMissionList field. Only name is added without a check; a null name is not
		/// rejected and produces an entry whose value is null. Each optional parameter becomes an
		/// argument only when its QueryBuilderParameter object is non-null, so a non-null wrapper
		/// around a null value is still sent.
		/// </summary>
		public MutationQueryBuilder WithAddMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, QueryBuilderParameter<string> name, QueryBuilderParameter<IEnumerable<object>> missionIds = null, QueryBuilderParameter<IEnumerable<object>> orderedMissionIds = null, QueryBuilderParameter<OrderTypeEnum?> order = null, QueryBuilderParameter<string> description = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<IEnumerable<string>> tags = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			// Entries are added in statement order, not parameter order. For example, passing only
			// name and tags yields [name, tags], and passing missionIds and name yields
			// [mission_ids, name].
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			// The C# parameter names are mapped to the server's argument spellings here, so
			// missionIds is sent as "mission_ids" and orgId as "org_id"; renaming a C# parameter
			// does not change the argument name.
			if (missionIds != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_ids", ArgumentValue = missionIds });
			}
			
			if (orderedMissionIds != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "ordered_mission_ids", ArgumentValue = orderedMissionIds });
			}
			
			if (order != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "order", ArgumentValue = order });
			}
			
			// name is added after mission_ids, ordered_mission_ids and order, so it is never first
			// when any of those three are supplied.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
			if (description != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description });
			}
			
			if (orgId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
			}
			
			if (tags != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags });
			}
			
			// The directive array always holds exactly two slots, include then skip, and either
			// may be null when the caller leaves it out.
			return WithObjectField("addMissionList", alias, missionListTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		/// <summary>
		/// Uses the same "addMissionList" string as WithAddMissionList; both must change together
		/// or the two calls would refer to different fields.
		/// </summary>
		public MutationQueryBuilder ExceptAddMissionList()
		{
			return ExceptField("addMissionList");
		}
		
		/// <summary>
		/// Selects the updateMissionList field. The id wrapper is sent as "_id" without a null
		/// check. Unlike WithAddMissionList, this method takes no name, org_id or tags-free form:
		/// it accepts isDeleted and acknowledge, and it has no name or org_id argument at all.
		/// </summary>
		public MutationQueryBuilder WithUpdateMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<IEnumerable<object>> missionIds = null, QueryBuilderParameter<string> description = null, QueryBuilderParameter<bool?> isDeleted = null, QueryBuilderParameter<bool?> acknowledge = null, QueryBuilderParameter<IEnumerable<string>> tags = null, QueryBuilderParameter<IEnumerable<object>> orderedMissionIds = null, QueryBuilderParameter<OrderTypeEnum?> order = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			// "_id" is always the first entry, so a call with only the builder and id produces a
			// one-entry list.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
			if (missionIds != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_ids", ArgumentValue = missionIds });
			}
			
			if (description != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description });
			}
			
			if (isDeleted != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted });
			}
			
			if (acknowledge != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "acknowledge", ArgumentValue = acknowledge });
			}
			
			if (tags != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags });
			}
			
			if (orderedMissionIds != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "ordered_mission_ids", ArgumentValue = orderedMissionIds });
			}
			
			if (order != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "order", ArgumentValue = order });
			}
			
			// For example, id plus isDeleted and order gives [_id, isDeleted, order], with include
			// and skip passed as two possibly null slots.
			return WithObjectField("updateMissionList", alias, missionListTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		public MutationQueryBuilder ExceptUpdateMissionList()
		{
			return ExceptField("updateMissionList");
		}
		
		/// <summary>
		/// Selects deleteMissionList with "_id" as its only argument; there are no optional
		/// arguments, so the list always has exactly one entry.
		/// </summary>
		public MutationQueryBuilder WithDeleteMissionList(MissionListTypeQueryBuilder missionListTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
			return WithObjectField("deleteMissionList", alias, missionListTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		/// <summary>
		/// Removes the field named "deleteMissionList", the same string WithDeleteMissionList
		/// selects.
		/// </summary>
		public MutationQueryBuilder ExceptDeleteMissionList()
		{
			return ExceptField("deleteMissionList");
		}
		
		/// <summary>
		/// Selects addMissionTemplate. name is the only unconditional argument and is added first.
		/// The constraint flags, activity and orgId are sent only when their wrapper objects are
		/// non-null, and orgId is spelled "org_id".
		/// </summary>
		public MutationQueryBuilder WithAddMissionTemplate(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, QueryBuilderParameter<string> name, QueryBuilderParameter<string> description = null, QueryBuilderParameter<bool?> startTimeConstraint = null, QueryBuilderParameter<bool?> geoConstraint = null, QueryBuilderParameter<bool?> checklistConstraint = null, QueryBuilderParameter<Activity?> activity = null, QueryBuilderParameter<int?> orgId = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			// Because name is added before any check, a call with just the builder and name yields
			// exactly one entry.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
			if (description != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description });
			}
			
			if (startTimeConstraint != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTimeConstraint", ArgumentValue = startTimeConstraint });
			}
			
			if (geoConstraint != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "geoConstraint", ArgumentValue = geoConstraint });
			}
			
			if (checklistConstraint != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklistConstraint", ArgumentValue = checklistConstraint });
			}
			
			if (activity != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "activity", ArgumentValue = activity });
			}
			
			if (orgId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
			}
			
			return WithObjectField("addMissionTemplate", alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		public MutationQueryBuilder ExceptAddMissionTemplate()
		{
			return ExceptField("addMissionTemplate");
		}
		
		/// <summary>
		/// Selects updateMissionTemplate keyed by "_id". It has no name or org_id argument, but it
		/// adds isDeleted, which WithAddMissionTemplate lacks. Optional entries follow the
		/// statement order: description, startTimeConstraint, geoConstraint, checklistConstraint,
		/// activity, isDeleted.
		/// </summary>
		public MutationQueryBuilder WithUpdateMissionTemplate(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<string> description = null, QueryBuilderParameter<bool?> startTimeConstraint = null, QueryBuilderParameter<bool?> geoConstraint = null, QueryBuilderParameter<bool?> checklistConstraint = null, QueryBuilderParameter<Activity?> activity = null, QueryBuilderParameter<bool?> isDeleted = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
			if (description != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "description", ArgumentValue = description });
			}
			
			if (startTimeConstraint != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "startTimeConstraint", ArgumentValue = startTimeConstraint });
			}
			
			if (geoConstraint != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "geoConstraint", ArgumentValue = geoConstraint });
			}
			
			if (checklistConstraint != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "checklistConstraint", ArgumentValue = checklistConstraint });
			}
			
			if (activity != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "activity", ArgumentValue = activity });
			}
			
			if (isDeleted != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted });
			}
			
			return WithObjectField("updateMissionTemplate", alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		/// <summary>
		/// Matches the "updateMissionTemplate" string used by WithUpdateMissionTemplate.
		/// </summary>
		public MutationQueryBuilder ExceptUpdateMissionTemplate()
		{
			return ExceptField("updateMissionTemplate");
		}
		
		/// <summary>
		/// Selects deleteMissionTemplate with "_id" as its single argument, so its list always has
		/// one entry.
		/// </summary>
		public MutationQueryBuilder WithDeleteMissionTemplate(MissionTemplateTypeQueryBuilder missionTemplateTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
			return WithObjectField("deleteMissionTemplate", alias, missionTemplateTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		public MutationQueryBuilder ExceptDeleteMissionTemplate()
		{
			return ExceptField("deleteMissionTemplate");
		}
		
		/// <summary>
		/// Selects addQuestion. question and questionsType are unconditional, and isRequired, sent
		/// as "is_required", sits between them when given. For example, question, isRequired and
		/// options give [question, is_required, questionsType, options].
		/// </summary>
		public MutationQueryBuilder WithAddQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, QueryBuilderParameter<string> question, QueryBuilderParameter<QuestionEnum> questionsType, QueryBuilderParameter<bool?> isRequired = null, QueryBuilderParameter<IEnumerable<string>> options = null, QueryBuilderParameter<IEnumerable<string>> expectedAns = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<IEnumerable<string>> tags = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "question", ArgumentValue = question });
			if (isRequired != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "is_required", ArgumentValue = isRequired });
			}
			
			// questionsType is added whatever the earlier checks decided, so it is always present,
			// even when its wrapper is null.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "questionsType", ArgumentValue = questionsType });
			if (options != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "options", ArgumentValue = options });
			}
			
			if (expectedAns != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "expectedAns", ArgumentValue = expectedAns });
			}
			
			if (orgId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
			}
			
			if (tags != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags });
			}
			
			return WithObjectField("addQuestion", alias, questionTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		/// <summary>
		/// Uses the "addQuestion" string also passed to WithObjectField in WithAddQuestion.
		/// </summary>
		public MutationQueryBuilder ExceptAddQuestion()
		{
			return ExceptField("addQuestion");
		}
		
		/// <summary>
		/// Selects updateQuestion. Here questionsType, options and expectedAns are unconditional
		/// while question is optional, the reverse of WithAddQuestion for question, options and
		/// expectedAns. The minimal call therefore yields [_id, questionsType, options,
		/// expectedAns].
		/// </summary>
		public MutationQueryBuilder WithUpdateQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<QuestionEnum> questionsType, QueryBuilderParameter<IEnumerable<string>> options, QueryBuilderParameter<IEnumerable<string>> expectedAns, QueryBuilderParameter<string> question = null, QueryBuilderParameter<bool?> isRequired = null, QueryBuilderParameter<bool?> isDeleted = null, QueryBuilderParameter<IEnumerable<string>> tags = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
			if (question != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "question", ArgumentValue = question });
			}
			
			if (isRequired != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "is_required", ArgumentValue = isRequired });
			}
			
			// These three entries are added after the optional question and is_required checks and
			// before isDeleted and tags, so they sit in the middle of the list.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "questionsType", ArgumentValue = questionsType });
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "options", ArgumentValue = options });
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "expectedAns", ArgumentValue = expectedAns });
			if (isDeleted != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted });
			}
			
			if (tags != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "tags", ArgumentValue = tags });
			}
			
			return WithObjectField("updateQuestion", alias, questionTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		public MutationQueryBuilder ExceptUpdateQuestion()
		{
			return ExceptField("updateQuestion");
		}
		
		/// <summary>
		/// Selects deleteQuestion with only the "_id" argument.
		/// </summary>
		public MutationQueryBuilder WithDeleteQuestion(QuestionTypeQueryBuilder questionTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
			return WithObjectField("deleteQuestion", alias, questionTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		public MutationQueryBuilder ExceptDeleteQuestion()
		{
			return ExceptField("deleteQuestion");
		}
		
		/// <summary>
		/// Selects addReport. Every argument is optional, so a call with just the builder produces
		/// an empty argument list. Several spellings differ from the C# names: userMissionListId
		/// becomes "user_missionList_id", qrDetail becomes "QR_Detail" and nfcDetail becomes
		/// "NFC_Detail".
		/// </summary>
		public MutationQueryBuilder WithAddReport(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<string> name = null, QueryBuilderParameter<string> reportTime = null, QueryBuilderParameter<object> userMissionId = null, QueryBuilderParameter<object> userMissionListId = null, QueryBuilderParameter<Incidence?> reportsType = null, QueryBuilderParameter<string> incidence = null, QueryBuilderParameter<Priority?> priority = null, QueryBuilderParameter<IEnumerable<LocationInputPair>> location = null, QueryBuilderParameter<IEnumerable<object>> uploadFile = null, QueryBuilderParameter<IEnumerable<QrDetailInputPair>> qrDetail = null, QueryBuilderParameter<IEnumerable<NfcDetailInputPair>> nfcDetail = null, QueryBuilderParameter<string> textData = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<object> missionAssignmentId = null, QueryBuilderParameter<object> dailyReportCheckListId = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			// The list starts empty and may stay empty; each of the fifteen optional parameters
			// adds at most one entry.
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			if (name != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
			}
			
			if (reportTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportTime", ArgumentValue = reportTime });
			}
			
			if (userMissionId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_mission_id", ArgumentValue = userMissionId });
			}
			
			if (userMissionListId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_missionList_id", ArgumentValue = userMissionListId });
			}
			
			if (reportsType != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportsType", ArgumentValue = reportsType });
			}
			
			if (incidence != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "incidence", ArgumentValue = incidence });
			}
			
			if (priority != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "priority", ArgumentValue = priority });
			}
			
			if (location != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "location", ArgumentValue = location });
			}
			
			if (uploadFile != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "uploadFile", ArgumentValue = uploadFile });
			}
			
			// The exact casing "QR_Detail" is what gets sent; the C# parameter is camelCase, but
			// the argument name is not derived from it.
			if (qrDetail != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "QR_Detail", ArgumentValue = qrDetail });
			}
			
			if (nfcDetail != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "NFC_Detail", ArgumentValue = nfcDetail });
			}
			
			if (textData != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "textData", ArgumentValue = textData });
			}
			
			if (orgId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
			}
			
			// mission_assignment_id and org_id can be supplied only when creating a report;
			// WithUpdateReport has neither.
			if (missionAssignmentId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_assignment_id", ArgumentValue = missionAssignmentId });
			}
			
			if (dailyReportCheckListId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "dailyReportCheckListId", ArgumentValue = dailyReportCheckListId });
			}
			
			// For example, name, priority and textData give [name, priority, textData], in
			// statement order.
			return WithObjectField("addReport", alias, reportTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		/// <summary>
		/// Removes the "addReport" field; the string must match the one in WithAddReport.
		/// </summary>
		public MutationQueryBuilder ExceptAddReport()
		{
			return ExceptField("addReport");
		}
		
		/// <summary>
		/// Selects updateReport keyed by "_id", followed by isDeleted and then the same report
		/// arguments as WithAddReport minus org_id and mission_assignment_id. Only id is
		/// unconditional.
		/// </summary>
		public MutationQueryBuilder WithUpdateReport(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<bool?> isDeleted = null, QueryBuilderParameter<string> name = null, QueryBuilderParameter<string> reportTime = null, QueryBuilderParameter<object> userMissionId = null, QueryBuilderParameter<object> userMissionListId = null, QueryBuilderParameter<Incidence?> reportsType = null, QueryBuilderParameter<string> incidence = null, QueryBuilderParameter<Priority?> priority = null, QueryBuilderParameter<IEnumerable<LocationInputPair>> location = null, QueryBuilderParameter<IEnumerable<object>> uploadFile = null, QueryBuilderParameter<IEnumerable<QrDetailInputPair>> qrDetail = null, QueryBuilderParameter<IEnumerable<NfcDetailInputPair>> nfcDetail = null, QueryBuilderParameter<string> textData = null, QueryBuilderParameter<object> dailyReportCheckListId = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			// "_id" comes first and isDeleted, when given, comes second, ahead of every other
			// report argument.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
			if (isDeleted != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "isDeleted", ArgumentValue = isDeleted });
			}
			
			if (name != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
			}
			
			if (reportTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportTime", ArgumentValue = reportTime });
			}
			
			if (userMissionId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_mission_id", ArgumentValue = userMissionId });
			}
			
			if (userMissionListId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_missionList_id", ArgumentValue = userMissionListId });
			}
			
			if (reportsType != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportsType", ArgumentValue = reportsType });
			}
			
			if (incidence != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "incidence", ArgumentValue = incidence });
			}
			
			if (priority != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "priority", ArgumentValue = priority });
			}
			
			if (location != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "location", ArgumentValue = location });
			}
			
			if (uploadFile != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "uploadFile", ArgumentValue = uploadFile });
			}
			
			if (qrDetail != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "QR_Detail", ArgumentValue = qrDetail });
			}
			
			if (nfcDetail != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "NFC_Detail", ArgumentValue = nfcDetail });
			}
			
			if (textData != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "textData", ArgumentValue = textData });
			}
			
			if (dailyReportCheckListId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "dailyReportCheckListId", ArgumentValue = dailyReportCheckListId });
			}
			
			// For example, id and location give [_id, location].
			return WithObjectField("updateReport", alias, reportTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		public MutationQueryBuilder ExceptUpdateReport()
		{
			return ExceptField("updateReport");
		}
		
		/// <summary>
		/// Selects deleteReport with "_id" as its only argument, so the list always has exactly one
		/// entry.
		/// </summary>
		public MutationQueryBuilder WithDeleteReport(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{			
			var argumentInfos = new List<QueryBuilderArgumentInfo>();			
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id });
			return WithObjectField("deleteReport", alias, reportTypeQueryBuilder, new GraphQlDirective[]{include, skip}, argumentInfos);
		}


		/// <summary>
		/// Removes "deleteReport", the same field name WithDeleteReport selects.
		/// </summary>
		public MutationQueryBuilder ExceptDeleteReport()
		{
			return ExceptField("deleteReport");
		}
	}
}
