using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Threading.Tasks;
using GraphQL.Client.Http;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common.Events;
using Prism.Events;
using MissionType = Infrastructure.Common.Interfaces.WFM.MissionType;
using QuestionType = Infrastructure.Common.Interfaces.WFM.QuestionType;
using Infrastructure.Common;



namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        #region missionLists  
        /// <summary>
		/// Add a new MissionListType record.
		/// <remarks>Required: :name</remarks></summary>
		public async Task<IMissionListType> AddMissionListAsync(IMissionListType input)
		{
			// Lists go out as GraphQL variables rather than inline literals. Each parameter passed
			// to the builder must also be registered with WithParameter below, or the mutation
			// will reference an undeclared variable.
			var idsArg = new GraphQlQueryParameter<IEnumerable<object>>("ids", "[UUID]", input.MissionIds);
            var orderedIdsArg = new GraphQlQueryParameter<IEnumerable<object>>("orderedIds", "[UUID]", input.OrderedMissionIds);
			var tagsArg = new GraphQlQueryParameter<IEnumerable<string>>("tags", "[String]", input.Tags);
			
			// The selection set controls which fields of the returned mission list are filled in.
			// Nested missions and ordered missions only carry the sub-fields selected here.
			var queryText = $@"
			{new MutationQueryBuilder().WithAddMissionList(
				new MissionListTypeQueryBuilder()
				.WithId()
				.WithName()
				.WithDescription()
				.WithOrgId()
				.WithCreatedAt()
				.WithUpdatedAt()
				.WithIsDeleted()
				.WithMissionIds()
				.WithTags()
				.WithMissions(new MissionTypeQueryBuilder()
				.WithId()
				.WithName()
				.WithActivity()
				.WithCreatedAt()
				.WithDescription()
				.WithDuration()
				.WithStartTime())
				.WithOrderedMissionIds()
				.WithOrderedMissions(new OrderedMissionTypeQueryBuilder()
				.WithId()
				.WithMinTimes()
				.WithMaxTimes()
				.WithMissionId()
				.WithSerialNumber()
				.WithMission(new MissionTypeQueryBuilder()
				.WithId()
				.WithName()))
				.WithOrder()
				.WithCreatedUser(new WfmUserTypeQueryBuilder()
				.WithId()
				.WithName()), 
				name: input.Name, 
				missionIds: idsArg, 
				orderedMissionIds: orderedIdsArg, 
				order: input.Order, 
				description: input.Description, 
				orgId: input.OrgId, 
				tags: tagsArg
				).WithParameter(idsArg)
				.WithParameter(orderedIdsArg)
				.WithParameter(tagsArg)
				.Build()}";

			var result = await DoMutationAsync(queryText).ConfigureAwait(false);
			// Null when the mutation produces no data; callers must handle a null list.
			return result?.AddMissionList;
		}

        /// <summary>
        /// Add a new MissionListAssignmentType record.
        /// "eventEndDate": "2023-01-18T15:33:55.053Z",
        ///"eventStartDate": "2023-01-18T15:33:55.053Z",
        /// <remarks>Required: :eventEndDate, :eventStartDate, :storedRecurrenceRule, :userId</remarks>
        /// </summary>
        public async Task<IMissionListAssignmentType> AddMissionListAssignmentAsync(IMissionListAssignmentType newMissionListAssignment)
        {
            // UserId is bound to the "users" variable as a list of strings. It is also copied into
            // every exception's replacement assignment.
            var userIdsArg = new GraphQlQueryParameter<IEnumerable<string>>("users", "[String]", newMissionListAssignment.UserId);

            string parsedStartDate = null;
            string parsedEndDate = null;
            if (!string.IsNullOrEmpty(newMissionListAssignment.StartTime?.ToString()))
            {
                // The TryParse result is ignored: if parsing fails, startTime stays DateTime.MinValue and
                // "0001-01-01T00:00:00.0000000Z" is sent as the start time rather than null.
                DateTime.TryParse(newMissionListAssignment.StartTime.ToString(), out var startTime);
                parsedStartDate = DateTime.SpecifyKind(startTime, DateTimeKind.Utc).ToString("O");
            }
            if (!string.IsNullOrEmpty(newMissionListAssignment.EndTime?.ToString()))
            {
                // Same rule as the start time: a failed parse sends DateTime.MinValue. The kind is
                // forced to UTC here, matching the exception dates below.
                DateTime.TryParse(newMissionListAssignment.EndTime.ToString(), out var endTime);
                parsedEndDate = DateTime.SpecifyKind(endTime, DateTimeKind.Utc).ToString("O");
            }
            var recurencePatternParam = new StoredRecurrenceRuleInputType()
            {
                RecurrencePattern = newMissionListAssignment.StoredRecurrenceRule?.RecurrencePattern,
            };
            // The list is attached only when the incoming rule has exception occurrences;
            // otherwise the rule goes out with only its recurrence pattern.
            var exceptionOccurances = new List<ExceptionOccurrenceInputMissionListType>();
            if (newMissionListAssignment.StoredRecurrenceRule?.ExceptionOccurrence != null)
            {
                foreach (var exceptionOccurance in newMissionListAssignment.StoredRecurrenceRule.ExceptionOccurrence)
                {
                    MissionListAssignmentInputType qMissionListAssignment = null;
                    if (exceptionOccurance.MissionListAssignment != null)
                    {
                        qMissionListAssignment = new MissionListAssignmentInputType
                        {
                            StartTime = DateTime.SpecifyKind(DateTime.Parse(exceptionOccurance.MissionListAssignment.StartTime.ToString()), DateTimeKind.Utc).ToString("O"),
                            EndTime = DateTime.SpecifyKind(DateTime.Parse(exceptionOccurance.MissionListAssignment.EndTime.ToString()), DateTimeKind.Utc).ToString("O"),
                            UserId = new List<string>(newMissionListAssignment.UserId),
                            MissionListId = newMissionListAssignment.MissionListId
                        };
                    }
                    // One entry is added per exception, even when it has no replacement
                    // assignment; in that case MissionListAssignment stays null and only the
                    // exception date is sent.
                    exceptionOccurances.Add(new ExceptionOccurrenceInputMissionListType
                    {
                        ExceptionDate = DateTime.SpecifyKind(DateTime.Parse(exceptionOccurance.ExceptionDate.ToString()), DateTimeKind.Utc).ToString("O"),
                        MissionListAssignment = qMissionListAssignment
                    });
                }
                if (recurencePatternParam != null)
                    recurencePatternParam.ExceptionOccurrence = exceptionOccurances;
            }

            
            var queryText = $@"
			{new MutationQueryBuilder().WithAddMissionListAssignment(
				new MissionListAssignmentTypeQueryBuilder().WithAllFields()
				, 
                userId: userIdsArg, 
                missionListId: newMissionListAssignment.MissionListId, 
                isAllDay: newMissionListAssignment.IsAllDay,
                startTime: parsedStartDate, 
				endTime: parsedEndDate,
                storedRecurrenceRule: newMissionListAssignment.StoredRecurrenceRule == null ? null : recurencePatternParam
				)
                .WithParameter(userIdsArg)
				.Build()}";

            var result = await DoMutationAsync(queryText).ConfigureAwait(false);
            // The event is published even when the mutation returns no result, so subscribers can
            // receive null.
            _eventService.GetEvent<ProxyWfmNewMissionListAssignmentAdded>().Publish(result?.AddMissionListAssignment);

            return result?.AddMissionListAssignment;
        }

        /// <summary>
		/// Add a new OrderedQuestionType record.
		/// <remarks>Required: :serialNumber, :questionId</remarks></summary>
		public async Task<IOrderedQuestionType> AddQuestionOrderTypeAsync(IOrderedQuestionType input)
		{
			
			// Only the question's id and text are selected, so other fields of the nested question
			// remain unset on the result.
			var queryText = $@"
			{new MutationQueryBuilder()
			.WithAddQuestionOrderType(new OrderedQuestionTypeQueryBuilder()
				.WithId()
				.WithCreatedAt()
				.WithCreatedBy()
				.WithDeletedAt()
				.WithDeletedBy()
				.WithMaxTimes()
				.WithMinTimes()
				.WithSerialNumber()
				.WithQuestion(new QuestionTypeQueryBuilder()
				.WithId()
                .WithQuestion())
                .WithQuestionId()
				.WithOrgId(), questionId: input.QuestionId, serialNumber: input.SerialNumber, minTimes: input.MinTimes, maxTimes: input.MaxTimes)
				.Build()}";

			var result = await DoMutationAsync(queryText).ConfigureAwait(false);
			return result?.AddQuestionOrderType;
		}

        /// <summary>
		/// Add a new OrderedMissionType record.
		/// <remarks>Required: :serialNumber, :missionId</remarks></summary>
#if false // other version: nothing calls it; AddOrderedMissionType (WfmProxyService.AddQuestionsAndDeletes.cs) is the built one
		public async Task<IOrderedMissionType> AddOrderMissionTypeAsync(IOrderedMissionType input)
		{
			
			// MinTimes and MaxTimes are passed through as given. The server decides what the
			// serial number means for ordering.
			var queryText = $@"
			{new MutationQueryBuilder()
			.WithAddOrderMissionType(new OrderedMissionTypeQueryBuilder()
				.WithId()
				.WithMissionId()
				.WithMinTimes()
				.WithMaxTimes()
				.WithMission(new MissionTypeQueryBuilder()
				.WithId()
				.WithDescription()
				.WithActivity()
				.WithOrgId()
				.WithDuration()
				.WithName()
				.WithStartTime())
				.WithSerialNumber()
				.WithCreatedAt(), missionId: input.MissionId, serialNumber: input.SerialNumber, minTimes: input.MinTimes, maxTimes: input.MaxTimes)
				.Build()}";

			var result = await DoMutationAsync(queryText).ConfigureAwait(false);
			return result?.AddOrderMissionType;
		}
#endif


        #endregion

    }
}
