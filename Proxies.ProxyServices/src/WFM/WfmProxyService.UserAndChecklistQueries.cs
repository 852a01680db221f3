using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GraphQL;
using Infrastructure.Common.Interfaces.Services;
using System.Composition;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using System.Threading;
using System.Diagnostics;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        public async Task<IEnumerable<IWfmUserType>> GetWfmUsersAsync()
        {
            // Construct your graphql query

            var query = new WfmAppSchemaQueryBuilder()
                .WithWfmUsers(new WfmUserTypeQueryBuilder()
                    .WithId().WithUserId().WithName().WithPhoneNumber().WithIsAdmin().WithDeviceFullName().WithOrgId().WithCreatedAt())
                        .Build(Formatting.Indented);

            //// Execute query just like always
            var result = await this.DoQueryAsync(query);
            // Null when the query returns no result object.
            return result?.WfmUsers;
        }

        public async Task<ICheckListType> GetCheckListByIdAsync(object documentId)
        {
            // Only active checklists matching documentId are requested. Ordered questions carry
            // serial number and min/max repeat counts, while their nested question is fetched with
            // only id and text.
            var query = new WfmAppSchemaQueryBuilder()
                .WithChecklist(
                    new CheckListTypeQueryBuilder().WithId().WithName().WithQuestionId()
                        .WithQuestions(new QuestionTypeQueryBuilder()
                            .WithId().WithQuestion().WithQuestionsType().WithCreatedAt().WithExpectedAns().WithIsRequired().WithOptions())
                        .WithCreatedAt().WithUpdatedAt().WithCreatedBy().WithDeletedAt().WithOrgId().WithUpdatedBy().WithDeletedBy().WithIsDeleted()
                        .WithTags().WithOrder().WithOrderedQuestionIds()
                        .WithOrderedQuestions(new OrderedQuestionTypeQueryBuilder()
                            .WithId().WithMinTimes().WithMaxTimes().WithSerialNumber().WithQuestionId()
                            .WithQuestion(new QuestionTypeQueryBuilder().WithId().WithQuestion())),
                    id: documentId, dataType: DataListType.NotDeleted)
                        .Build(Formatting.Indented);

            var result = await this.DoQueryAsync(query);
            // The backend returns a list even when filtering by id, so the first match is taken;
            // an empty or missing list yields null.
            return result?.Checklist?.FirstOrDefault();
        }

        /// <summary>
        /// All scalar fields are fetched with no data_list filter, so records of any status
        /// matching documentId can be returned.
        /// </summary>
        public async Task<IDailyUserChecklistType> GetDailyUserChecklist(object documentId)
        {
            var query = new WfmAppSchemaQueryBuilder()
                .WithDailyUserChecklist(new DailyUserChecklistTypeQueryBuilder().WithAllFields(), id: documentId)
                .Build(Formatting.Indented);

            //// Execute query just like always
            var result = await this.DoQueryAsync(query);
            return result?.DailyUserChecklist?.FirstOrDefault();
        }

        /// <summary>
        /// Unlike GetDailyUserChecklist, this restricts to active records and fetches answers with
        /// their questions, the user and the mission name; the token lets the caller cancel the
        /// request.
        /// </summary>
        public async Task<IDailyUserChecklistType> GetDailyUserChecklistDetails(object documentId, CancellationToken cT)
        {
            var query = new WfmAppSchemaQueryBuilder()
                .WithDailyUserChecklist(new DailyUserChecklistTypeQueryBuilder().WithId().WithCreatedAt().WithChecklistAnswer(new ChecklistOutputPairQueryBuilder().WithQuestion(new QuestionTypeQueryBuilder().WithId().WithQuestion().WithExpectedAns().WithOptions()).WithActualAnswer()).WithUser(new WfmUserTypeQueryBuilder().WithId().WithName()).WithIsDeleted().WithUserMission(new UserMissionTypeQueryBuilder().WithMission(new MissionTypeQueryBuilder().WithName().WithId())),
                    id: documentId, dataType: DataListType.NotDeleted)
                .Build(Formatting.Indented);

            //// Execute query just like always
            var result = await this.DoQueryAsync(query, cT);
            return result?.DailyUserChecklist?.FirstOrDefault();
        }

#if false // other version: nothing calls it; the schema's events query has other arguments (GetEvents*Filtered in WfmProxyService.UserSubscriptionsAndEvents.cs is built)
        /// <summary>
        /// Events come back ordered by event_time and capped at limit; skip is always null, so this
        /// returns only the first page.
        /// </summary>
        public async Task<IEnumerable<EventType>> GetWfmEvents(bool byRemarks, List<EventRemarksType?> remarks, bool byUsers, List<string> users, bool byTime, DateTime startTime, DateTime endTime,
            int limit, bool excludeRemarks)
        {         
            // Each filter reaches the query only when its flag is set; otherwise null is passed,
            // so the remarks, user or time arguments are ignored while the flag is false.
            // excludeRemarks is accepted but never passed to the query.
            var query = new WfmAppSchemaQueryBuilder()
                .WithEvent(
                    new EventTypeQueryBuilder().WithAllFields().WithUser(new WfmUserTypeQueryBuilder().WithOrgId().WithAllFields()).WithReplacement(new WfmUserTypeQueryBuilder().WithOrgId().WithAllFields()).WithChecklist(new CheckListTypeQueryBuilder().WithOrderedQuestions(new OrderedQuestionTypeQueryBuilder().WithQuestionId()).WithOrderedQuestionIds()),
                    remarks: byRemarks ? remarks : null,
                    users: byUsers ? users : null,
                    event_time_after: byTime ? startTime: (DateTime?)null,
                    event_time_before: byTime ? endTime: (DateTime?)null,
                    order_by: "event_time",
                    first: limit,
                    skip: null
                )
                .Build(Formatting.Indented);

            // Writes the built query text to debug output, which only listeners attached in a
            // debug session see.
            Debug.WriteLine(query);

            //// Execute query just like always
            var result = await this.DoQueryAsync(query);
            return  result?.Event;
        }
#endif
    }
}
