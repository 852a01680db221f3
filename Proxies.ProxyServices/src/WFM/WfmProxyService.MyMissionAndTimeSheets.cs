/*
 * Builds GraphQL query and mutation text with fluent query builders, sends it through DoQueryAsync
 * or DoMutationAsync, and unwraps the one field each request asks for. The methods fetch a user's
 * mission list by document id, fetch per-day timesheet rows for a user over a date range, and
 * update a checklist. Only UpdateCheckList touches shared state: it publishes its result through
 * the Prism event aggregator held in _eventService. Each method returns null when the call yields
 * no data object.
 */
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Services;
using Prism.Events;
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        
        /// <summary>
        /// Filters the mission list only by documentId, passes null for the other positional filter
        /// arguments and DataListType.All as the list type, and keeps just the first entry
        /// returned.
        /// </summary>
        public async Task<IUserMissionListType> GetMyMission(object documentId, CancellationToken cancellationToken = default(CancellationToken))
        {
            var stringQuery = new WfmAppSchemaQueryBuilder()
                .WithUserMissionList(new UserMissionListTypeQueryBuilder()
                    .WithId()
                    .WithStartTime()
                    .WithEndTime()
                    .WithMissionList(new MissionListTypeQueryBuilder()
                        .WithId()
                        .WithName()
                       )
                    .WithCreatedUser(new WfmUserTypeQueryBuilder()
                        .WithId()
                        .WithName()
                        )
                    .WithMissions(new MissionTypeQueryBuilder()
                        .WithId()
                        .WithActivity()
                        .WithName()
                    )
                .WithCreatedUser(new WfmUserTypeQueryBuilder()
                    .WithName()
                    .WithId())
                .WithCreatedAt()
                .WithIsDeleted()
                .WithCreatedUser(new WfmUserTypeQueryBuilder()
                    .WithId()
                    .WithName()
                )
                , documentId, null, null, null, null, null, null, null, null, null, DataListType.All)
                .Build(Formatting.Indented);

            // The caller's token is passed through, so cancelling it cancels the request. A null
            // data object gives null, and an empty list gives null through FirstOrDefault.
            var dataObject = await DoQueryAsync(stringQuery, cancellationToken);
            return dataObject?.UserMissionList.FirstOrDefault();
        }

       
        /// <summary>
        /// Both bounds are sent as text in the round-trip "O" format. The user string goes into the
        /// query unchanged.
        /// </summary>
        public async Task<IEnumerable<IUserTimeSheetByDayType>> GetUserTimeSheetByDay(DateTime from, DateTime to, string user)
        {
            string finalFrom = null;
            if (!string.IsNullOrEmpty(from.ToString(CultureInfo.CurrentCulture)))
            {
                // The value is formatted with the current culture and parsed back with the same
                // culture. The general format keeps whole seconds only, so a time of 10:15:30.250
                // reaches the query as 10:15:30. The parsed value has Unspecified kind, so "O"
                // writes seven fractional zeros and no offset. If parsing fails, fromDate stays
                // DateTime.MinValue.
                DateTime.TryParse(from.ToString(CultureInfo.CurrentCulture), out DateTime fromDate);
                finalFrom = fromDate.ToString("O");
            }

            string finalTo = null;
            if (!string.IsNullOrEmpty(to.ToString(CultureInfo.CurrentCulture)))
            {
                // Same round trip as for the start bound, applied to the end bound.
                DateTime.TryParse(to.ToString(CultureInfo.CurrentCulture), out DateTime toDate);
                finalTo = toDate.ToString("O");
            }


            // For each day, requests the date, the shift details (type, actual and scheduled) and
            // the summary totals for total, rest and work hours.
            var stringQuery = new WfmAppSchemaQueryBuilder()
                .WithUserTimeSheetByDay(new UserTimeSheetByDayTypeQueryBuilder()
                  .WithDate()
                  .WithDetails(
                    new ShiftType2QueryBuilder()
                        .WithType()
                        .WithActual()
                        .WithScheduled())
                        .WithSummary(
                            new UserTimeSheetSummaryType2QueryBuilder()
                                .WithTotalHours()
                                .WithRestHours()
                                .WithWorkHours())
                , finalFrom, finalTo, user)
                .Build(Formatting.Indented);

            // No cancellation token is passed here, so this request cannot be cancelled by the
            // caller.
            var dataObject = await DoQueryAsync(stringQuery);
            return dataObject?.UserTimeSheetByDay;
        }

        public async Task<ICheckListType> UpdateCheckList(ICheckListType updatedChecklist)
        {
            // Wraps the list fields as named GraphQL variables with their schema types. The same
            // objects are handed to the field arguments and to WithParameter below, so each
            // argument and its declared variable share one name and value.
            var composedDataParamQuestionId = new GraphQlQueryParameter<IEnumerable<object>>("questions", "[UUID]", updatedChecklist.QuestionId);
            var composedDataParamTags = new GraphQlQueryParameter<IEnumerable<string>>("tags", "[String]", updatedChecklist.Tags);
            var composedDataParamOrderedQuestionIds = new GraphQlQueryParameter<IEnumerable<object>>("OrderedQuestion_ids", "[UUID]", updatedChecklist.OrderedQuestionIds);

            // Id and order go in as plain argument values. The selection set asks for the saved
            // checklist with its questions, ordered questions and audit fields.
            var stringQuery = new MutationQueryBuilder()
                .WithUpdateCheckList(new CheckListTypeQueryBuilder()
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
                        .WithOptions()
                    )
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
                            .WithQuestion())
                    )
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
                    .WithTags()
                    , id: updatedChecklist.Id
                    , questionId: composedDataParamQuestionId
                    , tags: composedDataParamTags
                    , order: updatedChecklist.Order
                    , orderedQuestionIds: composedDataParamOrderedQuestionIds
                )
                .WithParameter(composedDataParamQuestionId)
                .WithParameter(composedDataParamOrderedQuestionIds)
                .WithParameter(composedDataParamTags)
                .Build(Formatting.Indented);

            var dataObject = await DoMutationAsync(stringQuery);

            // Publishes before returning, so subscribers see the update before the caller does.
            // The payload is null when the mutation returns no data, and subscribers must allow
            // for that.
            _eventService.GetEvent<ProxyWfmCheckListUpdated>().Publish(dataObject?.UpdateCheckList);
            return dataObject?.UpdateCheckList;
        }
    }
}
