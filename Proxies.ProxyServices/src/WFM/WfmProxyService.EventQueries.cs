using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Threading.Tasks;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {

        /// <summary>
        /// Retrieves a list of events, optionally filtered by remark types, users and time range.
        /// </summary>
        /// <param name="startTime">Start time.</param>
        /// <param name="endTime">End time.</param>
        /// <param name="limit">Limit count.</param>
        /// <param name="remarks">Specifies the list of event remark types to query.</param>
        /// <param name="byRemarks">Flag to filter by remarks.</param>
        /// <param name="byTime">Flag to filter by time.</param>
        /// <param name="byUsers">Flag to filter by user.</param>
        /// <param name="excludeRemarks">Flag to exclude remarks.</param>
        /// <param name="users">Specifies the list of users to query.</param>
        /// <returns>A list of events.</returns>
        public async Task<IEnumerable<EventType>> GetEvents(bool byRemarks, List<EventRemarksType?> remarks, bool byUsers, List<string> users,bool byTime, DateTime startTime, DateTime endTime, int limit, bool excludeRemarks)
        {
            // A null value disables the remark filter, so a false flag, a null list and an empty
            // list all give the same query.
            var remarksParam = new GraphQlQueryParameter<IEnumerable<EventRemarksType?>>("remarks", "[EventRemarksType]",
                (byRemarks && remarks != null && remarks.Any()) ? remarks : null);
            // Unlike remarks, users is not checked for null: a null list with byUsers set throws
            // here, while byUsers false skips the check and sends no user filter.
            var usersParam = new GraphQlQueryParameter<IEnumerable<string>>("users",
                byUsers && users.Any() ? users : null, true);
            // Times are converted to UTC and written in round-trip "O" format, e.g. 14:30 local at
            // UTC+2 becomes "...T12:30:00.0000000Z". When byTime is false both bounds are null and
            // the range is not sent.
            var startTimeParam = byTime ? startTime.ToUniversalTime().ToString("O") : null;
            var endTimeParam = byTime ? endTime.ToUniversalTime().ToString("O") : null;

            // Each parameter passed into WithEvents must also be declared with WithParameter, or
            // the built query references a variable it never defines.
            var queryBuilder =
                new WfmAppSchemaQueryBuilder()
                    .WithEvents(new EventTypeQueryBuilder().WithAllFields(), eventRemarks:remarksParam, limit: limit,
                        createdBy: usersParam,
                        fromDate: startTimeParam, toDate: endTimeParam, isExcludeEventRemarks: excludeRemarks)
                    .WithParameter(remarksParam)
                    .WithParameter(usersParam)
                    .Build(Formatting.Indented);

            var response = await DoQueryAsync(queryBuilder);

            // A null response yields null rather than an empty sequence, so callers must check for
            // null.
            return response?.Events;
        }

#if false // other version: nothing calls it; the schema's events query has other arguments (GetEvents*Filtered in WfmProxyService.UserSubscriptionsAndEvents.cs is built)
        /// <summary>
        /// Retrieves a list of events with their creating user, optionally filtered by remark types, users and time range.
        /// </summary>
        /// <param name="startTime">Start time.</param>
        /// <param name="endTime">End time.</param>
        /// <param name="limit">Limit count.</param>
        /// <param name="remarks">Specifies the list of event remark types to query.</param>
        /// <param name="byRemarks">Flag to filter by remarks.</param>
        /// <param name="byTime">Flag to filter by time.</param>
        /// <param name="byUsers">Flag to filter by user.</param>
        /// <param name="excludeRemarks">Flag to exclude remarks.</param>
        /// <param name="users">Specifies the list of users to query.</param>
        /// <returns>A list of events.</returns>
        public async Task<IEnumerable<EventType>> GetLatestEvents(bool byRemarks, List<EventRemarksType> remarks, bool byUsers, List<string> users, bool byTime, DateTime startTime, DateTime endTime, int limit, bool excludeRemarks)
        {
            // The non-nullable remark values are cast to nullable so the parameter matches the
            // "[EventRemarksType]" type used by GetEvents.
            var remarksParam = new GraphQlQueryParameter<IEnumerable<EventRemarksType?>>("remarks", "[EventRemarksType]",
                (byRemarks && remarks != null && remarks.Any()) ? remarks.Select(remark => (EventRemarksType?) remark) : null);
            var usersParam = new GraphQlQueryParameter<IEnumerable<string>>("users",
                byUsers && users.Any() ? users : null, true);
            var startTimeParam = byTime ? startTime.ToUniversalTime().ToString("O") : null;
            var endTimeParam = byTime ? endTime.ToUniversalTime().ToString("O") : null;

            // Only the listed event fields and a subset of the creating user's fields are
            // requested, not WithAllFields, which keeps the nested user data in the response.
            var queryBuilder =
                new WfmAppSchemaQueryBuilder()
                    .WithEvents(new EventTypeQueryBuilder()
                            .WithEventObjectReturnType()
                            .WithCreatedAt()
                            .WithCreatedBy()
                            .WithDocumentId()
                            .WithEventRemarks()
                            .WithCreatedUser(new WfmUserTypeQueryBuilder().WithId().WithUserId().WithName().WithPhoneNumber()
                                .WithIsAdmin().WithDeviceFullName().WithOrgId().WithCreatedAt()),
                        eventRemarks: remarksParam, limit: limit,
                        address: usersParam,
                        startTime: startTimeParam, endTime: endTimeParam, excludeRemarks: excludeRemarks)
                    .WithParameter(remarksParam)
                    .WithParameter(usersParam)
                    .Build(Formatting.Indented);

            var response = await DoQueryAsync(queryBuilder);

            return response?.Events;
        }
#endif

#if false // other version: nothing calls it; the schema has no TEXT/CHECKOUT_TEXT remarks nor an address argument
        /// <summary>
        /// Retrieves the 5 latest comment events of the given users.
        /// </summary>
        /// <param name="users">Users whose events to query.</param>
        public async Task<IEnumerable<EventType>> GetLatestCheckOutCommentEventsByAuthor(List<string> users)
        {
            var remarksParam = new GraphQlQueryParameter<IEnumerable<EventRemarksType?>>("remarks", "[EventRemarksType]",
                new List<EventRemarksType?>() { EventRemarksType.TEXT, EventRemarksType.CHECKOUT_TEXT, EventRemarksType.LOCATION_EVENT_TEXT });
            // The users list is passed as given; an empty or null list is not turned into a
            // disabled filter as in the other methods.
            var usersParam = new GraphQlQueryParameter<IEnumerable<string>>("users",
                users, true);

            // The remark list is sent with excludeRemarks set to false, so the query asks for
            // events whose remark is one of these three types; the count is fixed at five and
            // no time range is applied.
            var queryBuilder =
                new WfmAppSchemaQueryBuilder()
                    .WithEvents(new EventTypeQueryBuilder().WithAllFields(), eventRemarks: remarksParam, limit: 5,
                        address: usersParam, excludeRemarks: false)
                    .WithParameter(remarksParam)
                    .WithParameter(usersParam)
                    .Build(Formatting.Indented);

            var response = await DoQueryAsync(queryBuilder);

            return response?.Events;
        }
#endif
    }
}
