using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Prism.Events;

namespace Proxies.ProxyServices.WFM
{
	public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
	{
		public async Task<ICheckListType> AddCheckListAsync(ICheckListType newChecklist)
		{
			// List-typed arguments go in as declared GraphQL variables with explicit types. Each
			// one is registered again through WithParameter below, so both steps are needed.
			var questionIdParameter = new GraphQlQueryParameter<IEnumerable<object>>("questions", "[UUID]", newChecklist.QuestionId);
			var tagsParameter = new GraphQlQueryParameter<IEnumerable<string>>("tags", "[String]", newChecklist.Tags);
			var orderedQuestionIdsParameter = new GraphQlQueryParameter<IEnumerable<object>>("OrderedQuestion_ids", "[UUID]", newChecklist.OrderedQuestionIds);
			var query = new MutationQueryBuilder().WithAddCheckList(new CheckListTypeQueryBuilder()
					.WithId()
					.WithName()
					.WithQuestionId()
					.WithQuestions(new QuestionTypeQueryBuilder()
						.WithId()
						.WithQuestion()
						.WithQuestionsType()
						.WithCreatedAt()
						.WithExpectedAns()
						.WithIsRequired()
						.WithOptions())
					.WithOrderedQuestionIds()
					.WithOrder()
					.WithOrderedQuestions(new OrderedQuestionTypeQueryBuilder()
						.WithId()
						.WithMinTimes()
						.WithMaxTimes()
						.WithMinTimes()
						.WithSerialNumber()
						.WithQuestionId()
						.WithQuestion(new QuestionTypeQueryBuilder()
							.WithId()
							.WithQuestion()))
					.WithCreatedAt()
					.WithUpdatedAt()
					.WithCreatedBy()
					.WithDeletedAt()
					.WithOrgId()
					.WithUpdatedBy()
					.WithDeletedBy()
					.WithCreatedUser(new WfmUserTypeQueryBuilder()
						.WithId()
						.WithName())
					.WithTags(),
				 newChecklist.Name,
				questionIdParameter,
				order: newChecklist.Order,
				orderedQuestionIds: orderedQuestionIdsParameter,
				tags: tagsParameter)
				.WithParameter(questionIdParameter)
				.WithParameter(orderedQuestionIdsParameter)
				.WithParameter(tagsParameter)
				.Build();

			var response = await DoMutationAsync(query);
			// The event is published even when the response is null, so subscribers must accept a
			// null checklist.
			_eventService.GetEvent<ProxyWfmNewCheckListAdded>().Publish(response?.AddCheckList);
			return response?.AddCheckList;
		}

#if false // other version: nothing calls it; its MissionInputType fields are not on IMissionType
		public async Task<IMissionType> AddAssignedMissionAsync(IMissionType input)
		{
			var mission = new MissionInputType
			{
				Name = input.Name,
				Comments = input.Comments,
				Type = input.Type,
				Priority = input.Priority,
				Latitude = input.Latitude,
				Longitude = input.Longitude,
				Address = input.Address,
				LocationId = input.LocationId,
				ChecklistId = input.ChecklistId
			};

			var query = new MutationQueryBuilder().WithAddAssignedMission(new MissionTypeQueryBuilder()
					.WithAllFields(),
					mission)
				.Build();

			var response = await DoMutationAsync(query);
			return response?.AddAssignedMission;
		}
#endif

		public async Task<IMissionAssignmentType> AddMissionAssignmentAsync(IMissionAssignmentType newMissionAssignment)
		{
			// The users list is passed as a variable, while the scalar arguments are inlined.
			var usersParameter = new GraphQlQueryParameter<IEnumerable<string>>("users", "[String]", newMissionAssignment.UserId);

			string startTimeStr = null;
			string startReminderTimeStr = null;
			string endTimeStr = null;
			string endReminderTimeStr = null;

			// Start and end are optional. When one is absent, both it and its reminder stay null.
			if (!string.IsNullOrEmpty(newMissionAssignment.StartTime?.ToString())
				&& DateTime.TryParse(newMissionAssignment.StartTime.ToString(), out var realStartTime))
			{
				// If the text does not parse, the start time and its reminder stay null. The kind is
				// forced to UTC, matching the exception dates below.
				realStartTime = DateTime.SpecifyKind(realStartTime, DateTimeKind.Utc);
				startTimeStr = realStartTime.ToString("O");

				if (newMissionAssignment.StartReminderTime != null
					&& int.TryParse(newMissionAssignment.StartReminderTime.ToString(), out var startReminderTime))
				{
					// The reminder value counts minutes before the start: a 15 reminder on a 09:00
					// start gives 08:45. A negative value moves the reminder after the start.
					var minutes = new TimeSpan(0, startReminderTime, 0);
					var startReminderDateTime = realStartTime.Subtract(minutes);
					startReminderTimeStr = startReminderDateTime.ToString("O");
				}
			}
			if (!string.IsNullOrEmpty(newMissionAssignment.EndTime?.ToString())
				&& DateTime.TryParse(newMissionAssignment.EndTime.ToString(), out var realEndTime))
			{
				// An unparsable end time stays null in the same way as the start time.
				realEndTime = DateTime.SpecifyKind(realEndTime, DateTimeKind.Utc);
				endTimeStr = realEndTime.ToString("O");

				if (newMissionAssignment.EndReminderTime != null
					&& int.TryParse(newMissionAssignment.EndReminderTime.ToString(), out var endReminderTime))
				{
					var minutes = new TimeSpan(0, endReminderTime, 0);
					var endReminderDateTime = realEndTime.Subtract(minutes);
					endReminderTimeStr = endReminderDateTime.ToString("O");
				}
			}

			var recurrenceRuleInput = newMissionAssignment.StoredRecurrenceRule == null
				? null
				: new RecurrenceRuleInputType
				{
					RecurrencePattern = newMissionAssignment.StoredRecurrenceRule.RecurrencePattern
				};
			// This list is still built when the rule has no exceptions, so an empty list is never
			// attached in that case and the property keeps whatever the input type defaults to.
			var exceptionOccurrence = new List<ExceptionOccurrenceInputType>();
			if (newMissionAssignment.StoredRecurrenceRule?.ExceptionOccurrence != null)
			{
				foreach (var e in newMissionAssignment.StoredRecurrenceRule.ExceptionOccurrence)
				{
					
					MissionAssignmentInputType missionAssignment = null;
					if (e.MissionAssignment != null)
					{
						missionAssignment = new MissionAssignmentInputType
						{
							StartTime = DateTime.SpecifyKind(DateTime.Parse(e.MissionAssignment.StartTime.ToString()), DateTimeKind.Utc)
								.ToString("O"),
							EndTime = DateTime.SpecifyKind(DateTime.Parse(e.MissionAssignment.EndTime.ToString()),
								DateTimeKind.Utc).ToString("O"),
							UserId = new List<string>(newMissionAssignment.UserId),
							MissionId = newMissionAssignment.MissionId,
							Priority = e.MissionAssignment.Priority
						};
					}

					exceptionOccurrence.Add(new ExceptionOccurrenceInputType
					{
						ExceptionDate = DateTime.SpecifyKind(DateTime.Parse(e.ExceptionDate.ToString()), DateTimeKind.Utc)
							.ToString("O"),
						MissionAssignment = missionAssignment
					});
				}  
				
				// Exceptions are attached only when a recurrence rule exists. The null check is
				// redundant because this block already requires StoredRecurrenceRule to be
				// non-null.
				if(recurrenceRuleInput != null)
					recurrenceRuleInput.ExceptionOccurrence = exceptionOccurrence;
			}
			
			var query = new MutationQueryBuilder().WithAddMissionAssignment(
					new MissionAssignmentTypeQueryBuilder()
						.WithAllFields(),
				newMissionAssignment.MissionId,
				usersParameter,
				startTimeStr,
				newMissionAssignment.Priority,
				endTimeStr,
				startReminderTimeStr,
				endReminderTimeStr,
				storedRecurrenceRule: newMissionAssignment.StoredRecurrenceRule == null ? (RecurrenceRuleInputType) null: recurrenceRuleInput,
				isSnooze: newMissionAssignment.IsSnooze, 
				isAllDay: newMissionAssignment.IsAllDay)
				.WithParameter(usersParameter)
				.Build();
			
			var response = await DoMutationAsync(query);
			return response?.AddMissionAssignment;
		}

		public async Task<ILocationType> AddLocationAsync(ILocationType input)
		{
			var location = input.Location?.Select(p => new LocationInputPair { Latitude = p.Latitude, Longitude = p.Longitude }).ToList();

			var query = new MutationQueryBuilder().WithAddLocation(new LocationTypeQueryBuilder().WithId()
						.WithName()
						.WithLocation(new LocationOutputPairQueryBuilder().WithLatitude().WithLongitude())
					,
					input.Name, input.Description, location: location, zoomLevel: input.ZoomLevel, orgId: input.OrgId,
					mapCenter: input.MapCenter == null ? null : new LocationInputPair { Latitude = input.MapCenter.Latitude, Longitude = input.MapCenter.Longitude },
					radius: input.Radius)
				.Build();
			var response = await DoMutationAsync(query);
			return response?.AddLocation;
		}
	}
}
