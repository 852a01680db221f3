/*
 * Adds fluent steps to a GraphQL mutation builder for mission assignments, locations, missions
 * created without a template, and ordering records for missions and questions. Each With method
 * starts an argument list with its required arguments. It then appends each optional argument only
 * when that parameter object was passed, and hands the field name, alias, sub-field builder,
 * include/skip directives and arguments to the inherited WithObjectField. It returns that call's
 * result so calls can be chained. Each Except method removes a field by the same name string its
 * With partner uses, so the two strings must stay identical.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <inheritdoc />
    public partial class MutationQueryBuilder : GraphQlQueryBuilder<MutationQueryBuilder>
    {
        /// <inheritdoc />
        /// <param name="missionAssignmentTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithUpdateMissionAssignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<bool?> missionUpdate = null, QueryBuilderParameter<IEnumerable<string>> userId = null, QueryBuilderParameter<object> missionId = null, QueryBuilderParameter<bool?> isDeleted = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<OneToTenPriority?> priority = null, QueryBuilderParameter<string> endTime = null, QueryBuilderParameter<string> startReminderTime = null, QueryBuilderParameter<string> endReminderTime = null, QueryBuilderParameter<bool?> isSnooze = null, QueryBuilderParameter<IEnumerable<LocationInputType>> locationCollection = null, QueryBuilderParameter<IEnumerable<string>> prQrCodeCollection = null, QueryBuilderParameter<IEnumerable<string>> nfcCollection = null, QueryBuilderParameter<RecurrenceRuleInputType> storedRecurrenceRule = null, QueryBuilderParameter<bool?> isAllDay = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The identifier is the only required argument here, so it seeds the list and always
            // comes first; "_id" must match the server's schema name exactly, since these strings
            // are sent as written.
            var arguments = new List<QueryBuilderArgumentInfo> { new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id } };
               // Each optional argument is added only when its parameter object is non-null.
               // Omitting a parameter leaves it at its null default, so the argument is left out
               // of the mutation rather than sent as an explicit null.
               if (missionUpdate != null)
            arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "mission_update", ArgumentValue = missionUpdate});
            		// The wire names use mixed styles (snake_case such as "user_id", camelCase
            		// such as "startTime", upper-case prefixes such as "PR_QRCodeCollection").
            		// Renaming a C# parameter is harmless, but editing one of these strings
            		// changes the request the server receives.
            		if (userId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "user_id", ArgumentValue = userId});
            		if (missionId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "mission_id", ArgumentValue = missionId});
            		if (isDeleted != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "isDeleted", ArgumentValue = isDeleted});
            		if (startTime != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "startTime", ArgumentValue = startTime});
            		if (priority != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "priority", ArgumentValue = priority});
            		if (endTime != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "endTime", ArgumentValue = endTime});
            		if (startReminderTime != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "startReminderTime", ArgumentValue = startReminderTime});
            		if (endReminderTime != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "endReminderTime", ArgumentValue = endReminderTime});
            		if (isSnooze != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "isSnooze", ArgumentValue = isSnooze});
            		// Collections are wrapped as a whole. One parameter object carries the full
            		// sequence of location inputs, and an empty sequence is still a non-null
            		// parameter, so it is sent.
            		if (locationCollection != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "locationCollection", ArgumentValue = locationCollection});
            		if (prQrCodeCollection != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "PR_QRCodeCollection", ArgumentValue = prQrCodeCollection});
            		if (nfcCollection != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "NFCCollection", ArgumentValue = nfcCollection});
            		// The recurrence rule is a structured input object passed as a single argument
            		// value; its own fields are not expanded here.
            		if (storedRecurrenceRule != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "StoredRecurrenceRule", ArgumentValue = storedRecurrenceRule});
            		if (isAllDay != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "isAllDay", ArgumentValue = isAllDay});
            			// Arguments keep the order in which they were added. For example, passing
            			// only id and priority yields exactly two arguments, "_id" then
            			// "priority". The directive array always holds include then skip, even
            			// when either is null. The alias lets the same mutation field appear more
            			// than once in one request under different names.
            			return WithObjectField("updateMissionAssignment", alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <inheritdoc />
        public MutationQueryBuilder ExceptUpdateMissionAssignment()
        {
            // Removes the field by name, so this string has to equal the one used in
            // WithUpdateMissionAssignment or the removal will not match it.
            return ExceptField("updateMissionAssignment");
        }

        /// <inheritdoc />
        /// <param name="missionAssignmentTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithDeleteMissionAssignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Hard delete takes only the identifier, so the list is fixed and has no optional
            // branches.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo {ArgumentName = "_id", ArgumentValue = id}
            };
            // The sub-field builder decides which fields of the returned assignment the server
            // sends back after the delete.
            return WithObjectField("deleteMissionAssignment", alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        /// <inheritdoc />
        public MutationQueryBuilder ExceptDeleteMissionAssignment()
        {
            // Must stay in step with the field name in WithDeleteMissionAssignment.
            return ExceptField("deleteMissionAssignment");
        }

        /// <inheritdoc />
        /// <param name="missionAssignmentTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithSoftdeleteMissionAssignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Same single-argument shape as the hard delete; only the field name below differs.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo {ArgumentName = "_id", ArgumentValue = id}
            };
            // The field name uses a lower-case "d" in "softdelete", unlike "softDeleteLocation"
            // further down. Each must be kept exactly as the server defines it.
            return WithObjectField("softdeleteMissionAssignment", alias, missionAssignmentTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        /// <inheritdoc />
        public MutationQueryBuilder ExceptSoftdeleteMissionAssignment()
        {
            // Uses the same lower-case "softdelete" spelling as its With partner, so the two still
            // match.
            return ExceptField("softdeleteMissionAssignment");
        }

        /// <inheritdoc />
        /// <param name="locationTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithAddLocation(LocationTypeQueryBuilder locationTypeQueryBuilder, QueryBuilderParameter<string> name, QueryBuilderParameter<string> description = null, QueryBuilderParameter<IEnumerable<LocationInputPair>> location = null, QueryBuilderParameter<int?> zoomLevel = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<LocationInputPair> mapCenter = null, QueryBuilderParameter<decimal?> radius = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // For adding a location, the name is the required argument and is listed first; every
            // other argument below is optional.
            var arguments = new List<QueryBuilderArgumentInfo> { new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name } };
               if (description != null)
            arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "description", ArgumentValue = description});
            		if (location != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "location", ArgumentValue = location});
            		// The zoom level and organisation id are nullable ints wrapped in a parameter.
            		// The null check tests the wrapper, not the number, so a zoom level of 0 is
            		// still sent.
            		if (zoomLevel != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "zoom_level", ArgumentValue = zoomLevel});
            		if (orgId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "org_id", ArgumentValue = orgId});
            		// The map center is a single coordinate pair, while "location" above takes a
            		// sequence of pairs.
            		if (mapCenter != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "mapCenter", ArgumentValue = mapCenter});
            		if (radius != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "radius", ArgumentValue = radius});
            			// The result is shaped by the location sub-field builder, so callers
            			// choose which location fields come back.
            			return WithObjectField("addLocation", alias, locationTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <inheritdoc />
        public MutationQueryBuilder ExceptAddLocation()
        {
            // Name must match the "addLocation" string used in WithAddLocation.
            return ExceptField("addLocation");
        }

        /// <inheritdoc />
        /// <param name="locationTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithDeleteLocation(LocationTypeQueryBuilder locationTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Deleting a location needs only its identifier.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo {ArgumentName = "_id", ArgumentValue = id}
            };
            // Hard-delete variant for locations; the soft-delete variant below takes the same
            // argument but calls a different field.
            return WithObjectField("deleteLocation", alias, locationTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        /// <inheritdoc />
        public MutationQueryBuilder ExceptDeleteLocation()
        {
            // Keeps the same field name string as WithDeleteLocation.
            return ExceptField("deleteLocation");
        }

        /// <inheritdoc />
        /// <param name="missionTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithAddMissionWithoutTemplate(MissionTypeQueryBuilder missionTypeQueryBuilder, QueryBuilderParameter<string> name, QueryBuilderParameter<string> description = null, QueryBuilderParameter<object> checklistId = null, QueryBuilderParameter<string> startTime = null, QueryBuilderParameter<int?> duration = null, QueryBuilderParameter<IEnumerable<LocationInputPair>> location = null, QueryBuilderParameter<string> prQrCode = null, QueryBuilderParameter<string> nfc = null, QueryBuilderParameter<Activity?> activity = null, QueryBuilderParameter<IEnumerable<string>> tags = null, QueryBuilderParameter<int?> orgId = null, QueryBuilderParameter<IEnumerable<LocationInputType>> locationCollection = null, QueryBuilderParameter<IEnumerable<string>> prQrCodeCollection = null, QueryBuilderParameter<IEnumerable<string>> nfcCollection = null, QueryBuilderParameter<string> supervisorId = null, QueryBuilderParameter<IEnumerable<object>> attachments = null, QueryBuilderParameter<IEnumerable<MissionMediaInputPair>> attachmentId = null, QueryBuilderParameter<TaskCategoryEnum?> breakCategory = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Creating a mission without a template requires only a name. The other seventeen
            // optional arguments are added one by one below, in the order they appear in the
            // method signature.
            var arguments = new List<QueryBuilderArgumentInfo> { new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name } };
               if (description != null)
            arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "description", ArgumentValue = description});
            		if (checklistId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "checklist_id", ArgumentValue = checklistId});
            		if (startTime != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "startTime", ArgumentValue = startTime});
            		if (duration != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "duration", ArgumentValue = duration});
            		if (location != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "location", ArgumentValue = location});
            		// Single-value "PR_QRCode" and "NFC" sit beside the plural "...Collection"
            		// arguments. Both forms can be sent in one call, since each is checked on its
            		// own.
            		if (prQrCode != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "PR_QRCode", ArgumentValue = prQrCode});
            		if (nfc != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "NFC", ArgumentValue = nfc});
            		if (activity != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "activity", ArgumentValue = activity});
            		if (tags != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "tags", ArgumentValue = tags});
            		if (orgId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "org_id", ArgumentValue = orgId});
            		if (locationCollection != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "locationCollection", ArgumentValue = locationCollection});
            		if (prQrCodeCollection != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "PR_QRCodeCollection", ArgumentValue = prQrCodeCollection});
            		if (nfcCollection != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "NFCCollection", ArgumentValue = nfcCollection});
            		// "SupervisorID" and "Attachments" use PascalCase on the wire, unlike their
            		// neighbours; the exact casing must be kept.
            		if (supervisorId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "SupervisorID", ArgumentValue = supervisorId});
            		if (attachments != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "Attachments", ArgumentValue = attachments});
            		// "attachment_id" takes a sequence of media input pairs, while "Attachments"
            		// above takes a sequence of plain objects. They are separate arguments and can
            		// both be sent.
            		if (attachmentId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "attachment_id", ArgumentValue = attachmentId});
            		if (breakCategory != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "break_category", ArgumentValue = breakCategory});
            			// The mission sub-field builder shapes the returned mission.
            			return WithObjectField("addMissionWithoutTemplate", alias, missionTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <inheritdoc />
        public MutationQueryBuilder ExceptAddMissionWithoutTemplate()
        {
            // Must match "addMissionWithoutTemplate" exactly.
            return ExceptField("addMissionWithoutTemplate");
        }

        /// <inheritdoc />
        /// <param name="locationTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithSoftDeleteLocation(LocationTypeQueryBuilder locationTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Soft delete of a location takes only the identifier, like the hard delete above.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo {ArgumentName = "_id", ArgumentValue = id}
            };
            // The camelCase "softDeleteLocation" spelling differs from
            // "softdeleteMissionAssignment" and must be kept as written.
            return WithObjectField("softDeleteLocation", alias, locationTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        /// <inheritdoc />
        public MutationQueryBuilder ExceptSoftDeleteLocation()
        {
            // Same field name string as WithSoftDeleteLocation.
            return ExceptField("softDeleteLocation");
        }

        /// <inheritdoc />
        /// <param name="orderedMissionTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithAddOrderType(OrderedMissionTypeQueryBuilder orderedMissionTypeQueryBuilder, QueryBuilderParameter<object> missionId, QueryBuilderParameter<int?> serialNumber = null, QueryBuilderParameter<int?> minTimes = null, QueryBuilderParameter<int?> maxTimes = null, QueryBuilderParameter<int?> orgId = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Adding a mission order record requires the mission id. Serial number, min/max times
            // and organisation id are optional nullable ints, sent only when passed.
            var arguments = new List<QueryBuilderArgumentInfo> { new QueryBuilderArgumentInfo { ArgumentName = "mission_id", ArgumentValue = missionId } };
               if (serialNumber != null)
            arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "serial_number", ArgumentValue = serialNumber});
            		if (minTimes != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "min_times", ArgumentValue = minTimes});
            		if (maxTimes != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "max_times", ArgumentValue = maxTimes});
            		if (orgId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "org_id", ArgumentValue = orgId});
            			// Returns the builder with an "addOrderType" field whose result is shaped
            			// by the ordered-mission sub-field builder.
            			return WithObjectField("addOrderType", alias, orderedMissionTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <inheritdoc />
        public MutationQueryBuilder ExceptAddOrderType()
        {
            // Must stay equal to the name used in WithAddOrderType.
            return ExceptField("addOrderType");
        }

        /// <inheritdoc />
        /// <param name="orderedMissionTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithDeleteOrderType(OrderedMissionTypeQueryBuilder orderedMissionTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Deleting an order record needs only its identifier.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo {ArgumentName = "_id", ArgumentValue = id}
            };
            // Result fields come from the ordered-mission sub-field builder, the same type used
            // when adding or updating.
            return WithObjectField("deleteOrderType", alias, orderedMissionTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        /// <inheritdoc />
        public MutationQueryBuilder ExceptDeleteOrderType()
        {
            // Same "deleteOrderType" string as its With partner.
            return ExceptField("deleteOrderType");
        }

        /// <inheritdoc />
        /// <param name="orderedMissionTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithUpdateOrderType(OrderedMissionTypeQueryBuilder orderedMissionTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<object> missionId, QueryBuilderParameter<int?> serialNumber = null, QueryBuilderParameter<int?> minTimes = null, QueryBuilderParameter<int?> maxTimes = null, QueryBuilderParameter<int?> orgId = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // An update requires both the record id and the mission id, so both are in the initial
            // list, in that order. The optional arguments mirror those of WithAddOrderType.
            var arguments = new List<QueryBuilderArgumentInfo> { new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }, new QueryBuilderArgumentInfo { ArgumentName = "mission_id", ArgumentValue = missionId } };
               if (serialNumber != null)
            arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "serial_number", ArgumentValue = serialNumber});
            		if (minTimes != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "min_times", ArgumentValue = minTimes});
            		if (maxTimes != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "max_times", ArgumentValue = maxTimes});
            		if (orgId != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "org_id", ArgumentValue = orgId});
            			// This field name starts with a capital "U", unlike the other field names
            			// in this file; it has to be sent exactly this way.
            			return WithObjectField("UpdateOrderType", alias, orderedMissionTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <inheritdoc />
        public MutationQueryBuilder ExceptUpdateOrderType()
        {
            // Uses the same capitalised "UpdateOrderType" so it removes the field that
            // WithUpdateOrderType added.
            return ExceptField("UpdateOrderType");
        }

        /// <inheritdoc />
        /// <param name="orderedQuestionTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithAddQuestionOrderType(OrderedQuestionTypeQueryBuilder orderedQuestionTypeQueryBuilder, QueryBuilderParameter<object> questionId, QueryBuilderParameter<int> serialNumber, QueryBuilderParameter<int?> minTimes = null, QueryBuilderParameter<int?> maxTimes = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // For question order records, the serial number is a non-nullable int and is required,
            // so it joins the question id in the initial list. Only min and max times are
            // optional.
            var arguments = new List<QueryBuilderArgumentInfo> { new QueryBuilderArgumentInfo { ArgumentName = "question_id", ArgumentValue = questionId }, new QueryBuilderArgumentInfo { ArgumentName = "serial_number", ArgumentValue = serialNumber } };
               if (minTimes != null)
            arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "min_times", ArgumentValue = minTimes});
            		if (maxTimes != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "max_times", ArgumentValue = maxTimes});
            			// Returns the builder with an "addQuestionOrderType" field shaped by the
            			// ordered-question sub-field builder.
            			return WithObjectField("addQuestionOrderType", alias, orderedQuestionTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <inheritdoc />
        public MutationQueryBuilder ExceptAddQuestionOrderType()
        {
            // Must match "addQuestionOrderType".
            return ExceptField("addQuestionOrderType");
        }

        /// <inheritdoc />
        /// <param name="orderedQuestionTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithUpdateQuestionOrderType(OrderedQuestionTypeQueryBuilder orderedQuestionTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<object> questionId, QueryBuilderParameter<int> serialNumber, QueryBuilderParameter<int?> minTimes = null, QueryBuilderParameter<int?> maxTimes = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // An update requires three arguments: the record id, the question id and the serial
            // number. They are added in that order before the optional min/max times, so a call
            // with only required values sends exactly those three.
            var arguments = new List<QueryBuilderArgumentInfo> { new QueryBuilderArgumentInfo { ArgumentName = "_id", ArgumentValue = id }, new QueryBuilderArgumentInfo { ArgumentName = "question_id", ArgumentValue = questionId }, new QueryBuilderArgumentInfo { ArgumentName = "serial_number", ArgumentValue = serialNumber } };
               if (minTimes != null)
            arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "min_times", ArgumentValue = minTimes});
            		if (maxTimes != null)
			arguments.Add(new QueryBuilderArgumentInfo{ArgumentName = "max_times", ArgumentValue = maxTimes});
            			// Here the field name is lower-case "updateQuestionOrderType", unlike the
            			// mission-order update's "UpdateOrderType".
            			return WithObjectField("updateQuestionOrderType", alias, orderedQuestionTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <inheritdoc />
        public MutationQueryBuilder ExceptUpdateQuestionOrderType()
        {
            // Same field name string as WithUpdateQuestionOrderType.
            return ExceptField("updateQuestionOrderType");
        }

        /// <inheritdoc />
        /// <param name="orderedQuestionTypeQueryBuilder">The query builder for sub-fields.</param>
        public MutationQueryBuilder WithDeleteQuestionOrderType(OrderedQuestionTypeQueryBuilder orderedQuestionTypeQueryBuilder, QueryBuilderParameter<object> id, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Deleting a question order record needs only its identifier.
            var arguments = new List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo {ArgumentName = "_id", ArgumentValue = id}
            };
            // Result fields come from the ordered-question sub-field builder.
            return WithObjectField("deleteQuestionOrderType", alias, orderedQuestionTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        /// <inheritdoc />
        public MutationQueryBuilder ExceptDeleteQuestionOrderType()
        {
            // Must stay equal to "deleteQuestionOrderType" so the field added by its With partner
            // is the one removed.
            return ExceptField("deleteQuestionOrderType");
        }
    }
}
