using System;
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
        public async Task<IMissionListAssignmentType> UpdateMissionListAssignment(IMissionListAssignmentType updatedMissionListAssignment)
        {
            var userRef = new GraphQlQueryParameter<IEnumerable<string>>("users", "[String]",updatedMissionListAssignment.UserId );

            string missionListAssignmentStartTime = null;
            string missionListAssignmentEndTime = null;

            // A null or empty StartTime leaves the string null, so the mutation receives no start
            // time rather than an empty one.
            if (!string.IsNullOrEmpty(updatedMissionListAssignment.StartTime?.ToString()))
            {
                // The TryParse result is ignored, so unparseable text leaves DateTime.MinValue and
                // that is what gets sent. The parsed Kind is kept as is, unlike the exception
                // dates below, which are forced to UTC.
                DateTime.TryParse(updatedMissionListAssignment.StartTime.ToString(), out var startTime);
                missionListAssignmentStartTime = startTime.ToString("O");
            }

            if (!string.IsNullOrEmpty(updatedMissionListAssignment.EndTime?.ToString()))
            {
                DateTime.TryParse(updatedMissionListAssignment.EndTime.ToString(), out var endTime);
                missionListAssignmentEndTime = endTime.ToString("O");
            }

            // The rule keeps only the recurrence pattern here; exception dates are attached below,
            // and only when a rule exists.
            StoredRecurrenceRuleInputType storedRecurrenceRule = updatedMissionListAssignment.StoredRecurrenceRule == null ? null : new StoredRecurrenceRuleInputType
            {
                RecurrencePattern = updatedMissionListAssignment.StoredRecurrenceRule.RecurrencePattern
            };

            List<ExceptionOccurrenceInputMissionListType> exceptionOccurrences = new List<ExceptionOccurrenceInputMissionListType>();
            if (updatedMissionListAssignment.StoredRecurrenceRule?.ExceptionOccurrence != null)
            {
                foreach (var exception in updatedMissionListAssignment.StoredRecurrenceRule.ExceptionOccurrence)
                {
                    // An exception with no MissionListAssignment is sent with a null assignment,
                    // which carries only the excluded date.
                    MissionListAssignmentInputType missionListAssignmentInput = null;
                    if (exception.MissionListAssignment != null)
                    {
                        // Exception times use DateTime.Parse, so unparseable text throws here and
                        // the whole update fails before any request is sent. SpecifyKind relabels
                        // the parsed value as UTC without shifting the clock; for example 10:00
                        // local is sent as 10:00Z.
                        missionListAssignmentInput = new MissionListAssignmentInputType
                        {
                            StartTime = DateTime.SpecifyKind(DateTime.Parse(exception.MissionListAssignment.StartTime.ToString()), DateTimeKind.Utc).ToString("O"), 
                            EndTime = DateTime.SpecifyKind(DateTime.Parse(exception.MissionListAssignment.EndTime.ToString()), DateTimeKind.Utc).ToString("O"),
                            UserId = new List<string>(updatedMissionListAssignment.UserId),
                            MissionListId = updatedMissionListAssignment.MissionListId
                        };
                    }

                    exceptionOccurrences.Add(new ExceptionOccurrenceInputMissionListType
                    {
                        ExceptionDate = DateTime.SpecifyKind(DateTime.Parse(exception.ExceptionDate.ToString()), DateTimeKind.Utc).ToString("O"), 
                        MissionListAssignment = missionListAssignmentInput
                    });
                }

                if (storedRecurrenceRule != null)
                {
                    // When there is no recurrence rule, the collected exceptions are discarded;
                    // when the rule has an empty exception list, an empty list is sent.
                    storedRecurrenceRule.ExceptionOccurrence = exceptionOccurrences;
                }
            }

            // userRef is passed both as an argument and through WithParameter, so the user ids
            // travel as the "users" variable of type [String] instead of being inlined. The
            // literal false and null fill fixed positions in the generated mutation signature.
            var query = new MutationQueryBuilder()
                .WithUpdateMissionListAssignment(
                    new MissionListAssignmentTypeQueryBuilder().WithAllFields(),
                    updatedMissionListAssignment.Id,
                    false,
                    userRef,
                    updatedMissionListAssignment.MissionListId,
                    null,
                    updatedMissionListAssignment.IsAllDay, 
                    missionListAssignmentStartTime,
                    missionListAssignmentEndTime,
                    storedRecurrenceRule)
                .WithParameter(userRef)
                .Build(Formatting.Indented);

            var task = DoMutationAsync(query);
            await task;

            // Subscribers are notified even when the response is null, so they must handle a null
            // payload. The event is published only after the mutation completes; a failed mutation
            // throws at the await and nothing is published.
            _eventService.GetEvent<ProxyWfmMissionListAssignmentUpdated>().Publish(task.Result?.UpdateMissionListAssignment);

            return task.Result?.UpdateMissionListAssignment;
        }

        public async Task<IOrderedQuestionType> UpdateQuestionOrderType(IOrderedQuestionType input)
        {
            var query = new MutationQueryBuilder()
                .WithUpdateQuestionOrderType(
                        new OrderedQuestionTypeQueryBuilder()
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
                            .WithOrgId(),
                        input.Id,
                        input.QuestionId,
                        input.SerialNumber.HasValue ? (QueryBuilderParameter<int>)input.SerialNumber.Value : null,
                        input.MinTimes,
                        input.MaxTimes)
                .Build(Formatting.Indented);

            var task = DoMutationAsync(query);
            await task;

            return task.Result?.UpdateQuestionOrderType;
        }

        public async Task<IOrderedMissionType> UpdateOrderType(IOrderedMissionType input)
        {
            var query = new MutationQueryBuilder()
                .WithUpdateOrderType(
                    new OrderedMissionTypeQueryBuilder()
                        .WithId()
                        .WithCreatedAt()
                        .WithCreatedBy()
                        .WithDeletedAt()
                        .WithDeletedBy()
                        .WithMaxTimes()
                        .WithMinTimes()
                        .WithMission(new MissionTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithDescription()
                            .WithPrQrCode()
                            .WithActivity()
                            .WithDuration())
                        .WithMissionId()
                        .WithOrgId()
                        .WithSerialNumber(),
                    input.Id,
                    input.MissionId,
                    input.SerialNumber,
                    input.MinTimes,
                    input.MaxTimes
                )
                .Build(Formatting.Indented);

            var task = DoMutationAsync(query);
            await task;

            return task.Result?.UpdateOrderType;

        }
        
        /// <summary>
        /// Only the question text and answer type id are sent; the requested fields shape the
        /// returned object.
        /// </summary>
#if false // second copy; the one in WfmProxyService.UpdateIncidencesAndQuestions.cs is built
        public async Task<IQuestionType> UpdateQuestion(IQuestionType input)
        {
            var q = new MutationQueryBuilder()
                .WithUpdateQuestion(
                    new QuestionTypeQueryBuilder()
                        .WithId()
                        .WithCreatedAt()
                        .WithCreatedBy()
                        .WithDeletedAt()
                        .WithDeletedBy()
                        .WithQuestion()
                        .WithAnswerType(new AnswerTypeQueryBuilder()
                            .WithId()
                            .WithName())
                        .WithQuestionareTypes(new ShortQuestionnaireTypeQueryBuilder()
                            .WithName()
                            .WithAnswerType(new AnswerTypeQueryBuilder()
                                .WithId()
                                .WithName()))
                        .WithOrgId(),
                     input.Id,
                     input.Question,
                     input.AnswerTypeId)
                .Build(Formatting.Indented);

            var task = DoMutationAsync(q);
            await task;

            return task.Result?.UpdateQuestion;
        }
#endif
    }
}
