/*
 * Builds GraphQL subscription documents for change events (mission deletion, user
 * add/update/delete, tag updates, and add/delete/update of incidence types) and opens a live
 * websocket stream for each. Every public Subscribe method picks its fields with nested query
 * builders, wraps the text in a GraphQLHttpRequest and passes it to SubscribeByRequest.
 * SubscribeByRequest connects and attaches the caller's handlers, and returns an IDisposable that
 * the caller keeps to end the subscription. Failures are logged and turn into a null result rather
 * than an exception. The rest of the file forwards event and daily-checklist lookups to query
 * helpers of the same class.
 */
using GraphQL;
using GraphQL.Client.Http;
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Threading;
using System.Composition;
using GraphQL.Client.Serializer.Newtonsoft;
using Newtonsoft.Json.Converters;
using System.Threading;
using Formatting = Infrastructure.Common.Interfaces.WFM.Formatting;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        #region DeleteMission
        /// <summary>
        /// Subscribes to mission deletions, with the selection set covering the mission's own
        /// fields plus its creator, checklist questions, point location and full location records.
        /// Returns the subscription handle, or null if building or connecting fails.
        /// </summary>
        public async Task<IDisposable> SubscribeToDeleteMissions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // Nested builders become nested selection sets; location latitude/longitude appear
                // three times because the mission location, each location's position and its map
                // center are separate objects.
                var query = new SubscriptionQueryBuilder()
                .WithDeleteMission(new MissionTypeQueryBuilder()
                    .WithId()
                    .WithName()
                    .WithDescription()
                    .WithActivity()
                    .WithStartTime()
                    .WithPrQrCode()
                    .WithNfc()
                    .WithCreatedAt()
                    .WithCreatedBy()
                    .WithCreatedUser(
                        new WfmUserTypeQueryBuilder()
                        .WithId()
                        .WithName())
                    .WithUpdatedAt()
                    .WithUpdatedBy()
                    .WithDuration()
                    .WithDeletedAt()
                    .WithDeletedBy()
                    .WithChecklistId()
                    .WithTags()
                    .WithChecklist(
                        new CheckListTypeQueryBuilder()
                        .WithId()
                        .WithName().WithQuestions(
                            new QuestionTypeQueryBuilder()
                            .WithQuestion()
                            .WithExpectedAns()
                            .WithOptions())
                        )
                    .WithLocation(
                        new LocationOutputPairQueryBuilder()
                        .WithLatitude()
                        .WithLongitude()
                        )
                    .WithLocationCollection(
                    new LocationTypeQueryBuilder()
                    .WithId()
                    .WithName()
                    .WithDescription()
                    .WithLocation(
                        new LocationOutputPairQueryBuilder()
                        .WithLatitude()
                        .WithLongitude()
                        )
                    .WithZoomLevel()
                    .WithMapCenter(
                        new LocationOutputPairQueryBuilder()
                        .WithLatitude()
                        .WithLongitude()
                    )
                    .WithOrgId()
                    .WithRadius()))
                .Build(Formatting.Indented);
                var request = new GraphQLHttpRequest
                {
                    Query = query,
                };
                // The handlers are not called here; they are attached to the stream inside
                // SubscribeByRequest and fire once for each pushed event.
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                // Errors are logged under this method's name and swallowed, so callers must check
                // for a null handle.
                LoggerHelper.Error(e, nameof(SubscribeToDeleteMissions));
                return null;
            }
        }
        #endregion
        #region UpdateWfmUser
        /// <summary>
        /// Subscribes to user updates, asking only for the id, user id and name of the changed
        /// user.
        /// </summary>
        public async Task<IDisposable> SubscribeToUpdateWFMUser(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var query = new SubscriptionQueryBuilder()
                   .WithUpdateWfmUser(new WfmUserTypeQueryBuilder()
                            .WithId()
                            .WithUserId()
                            .WithName())
                   .Build(Formatting.Indented);
                var request = new GraphQLHttpRequest
                {
                    Query = query,
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(SubscribeToUpdateWFMUser));
                return null;
            }
        }
        #endregion
        #region AddNewWfmUser
        /// <summary>
        /// Subscribes to newly added users with a wider field set than the update subscription,
        /// including phone number, admin flag and device name.
        /// </summary>
        public async Task<IDisposable> SubscribeToAddWFMUser(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var query = new SubscriptionQueryBuilder()
                    .WithAddWfmUser(new WfmUserTypeQueryBuilder()
                            .WithId()
                            .WithUserId()
                            .WithName()
                            .WithPhoneNumber()
                            .WithIsAdmin()
                            .WithDeviceFullName())
                    .Build(Formatting.Indented);
                var request = new GraphQLHttpRequest
                {
                    Query = query,
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(SubscribeToAddWFMUser));
                return null;
            }
        }
        #endregion
        #region DeleteWfmUser

        /// <summary>
        /// Subscribes to user deletions; only the id is requested, which is enough for a listener
        /// to drop the user locally.
        /// </summary>
        public async Task<IDisposable> SubscribeToDeleteWFMUser(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var query = new SubscriptionQueryBuilder()
                           .WithDeleteWfmUser(new WfmUserTypeQueryBuilder().WithId())
                           .Build(Formatting.Indented);
                var request = new GraphQLHttpRequest
                {
                    Query = query,
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(SubscribeToDeleteWFMUser));
                return null;
            }
        }
        #endregion END DeleteWfmUser

        #region TagSuggestions
        /// <summary>
        /// Subscribes to tag list changes; each event carries the tags field of the updated set.
        /// </summary>
        public async Task<IDisposable> SubscribeToTagSuggestions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var query = new SubscriptionQueryBuilder()
                .WithTagsUpdated(new TagsTypeQueryBuilder()
                    .WithTags())
                .Build(Formatting.Indented);
                var request = new GraphQLHttpRequest
                {
                    Query = query,
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(SubscribeToTagSuggestions));
                return null;
            }
        }
        #endregion
        #region AddSingleReportHeader
        /// <summary>
        /// Subscribes to newly created incidence types, including the linked checklist's id and
        /// name alongside the checklist id.
        /// </summary>
        public async Task<IDisposable> SubscribeToAddSingleReportHeader(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var query = new SubscriptionQueryBuilder()
                .WithNewSingleIncidence(
                    new IncidenceTypesOutputPairQueryBuilder()
                    .WithId()
                    .WithName()
                    .WithIsDefault()
                    .WithChecklistId()
                    .WithChecklist(new CheckListTypeQueryBuilder()
                    .WithId()
                    .WithName()))
                    .Build(Formatting.Indented);
                var request = new GraphQLHttpRequest
                {
                    Query = query,
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(SubscribeToAddSingleReportHeader));
                return null;
            }
        }
        #endregion
        #region DeleteSingleReportHeader
        /// <summary>
        /// Subscribes to incidence type deletions; the nested checklist selection asks for id and
        /// type name.
        /// </summary>
        public async Task<IDisposable> SubscribeToDeleteSingleReportHeader(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var query = new SubscriptionQueryBuilder()
                .WithDeleteSingleIncidence(
                    new IncidenceTypesOutputPairQueryBuilder()
                    .WithId()
                    .WithName()
                    .WithIsDefault()
                    .WithChecklist(
                        new CheckListTypeQueryBuilder()
                        .WithId()
                        .WithTypeName()
                    )
                    .WithName())
                    .Build(Formatting.Indented);
                var request = new GraphQLHttpRequest
                {
                    Query = query,
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(SubscribeToDeleteSingleReportHeader));
                return null;
            }
        }
        #endregion
        #region UpdateSingleReportHeader
        /// <summary>
        /// Subscribes to incidence type updates, requesting identity, default flag and the linked
        /// checklist.
        /// </summary>
        public async Task<IDisposable> SubscribeToUpdateSingleReportHeader(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var query = new SubscriptionQueryBuilder()
                .WithUpdateSingleIncidence(
                    new IncidenceTypesOutputPairQueryBuilder()
                    .WithId()
                    .WithName()
                    .WithIsDefault()
                    .WithChecklist(
                        new CheckListTypeQueryBuilder()
                        .WithName()
                        .WithId()
                    )
                    .WithChecklistId()
                    .WithChecklistId()
                )
                .Build(Formatting.Indented);
                var request = new GraphQLHttpRequest
                {
                    Query = query,
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(SubscribeToUpdateSingleReportHeader));
                return null;
            }
        }
        #endregion
        #region Generic

        /// <summary>
        /// Opens a dedicated websocket client for one request and attaches the caller's handlers. A
        /// separate client and connection is created on each call. The caller receives the Rx
        /// subscription; on any failure the error is logged and the result is null.
        /// </summary>
        private async Task<IDisposable> SubscribeByRequest(GraphQLHttpRequest request, Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            IDisposable subscription = null;
            try
            {
                GraphQLHttpClient clientWebsockets = new GraphQLHttpClient(GraphQLUri.Replace("http","ws"), new NewtonsoftJsonSerializer());

                // The connection-init payload carries an Authorization object holding only the
                // scheme of the default Authorization header on _client's HttpClient. That header
                // must therefore be set before any subscription is made.
                clientWebsockets.Options.ConfigureWebSocketConnectionInitPayload = _ => new
                {
                    Authorization = new
                    {
                        _client.HttpClient.DefaultRequestHeaders.Authorization.Scheme
                    }
                };
                // Awaited before the stream is created so that connection problems surface inside
                // this try block.
                await clientWebsockets.InitializeWebsocketConnection();

                // This callback only logs failures on the websocket. Errors delivered through the
                // observable go to the caller's errorHandler instead.
                var stream = clientWebsockets.CreateSubscriptionStream<Subscription>(request, (ex) =>
                {
                    LoggerHelper.Error(ex, nameof(SubscribeByRequest));
                });
                // Each response is passed to eventHandler, and a terminating error is passed to
                // errorHandler. Disposing the returned handle unsubscribes.
                subscription = stream.Subscribe(eventHandler, errorHandler);
                return subscription;
            }
            catch (Exception e)
            {
                // Subscribe is the last step that can throw, so subscription is still null here
                // and the method returns null.
                LoggerHelper.Error(e, nameof(SubscribeByRequest));
                subscription?.Dispose();
                return subscription;
            }
        }
        #endregion

        #region DispatchEvents
        /// <summary>
        /// Returns up to five events for the given users. Only the user filter is switched on, with
        /// remarks null, excludeRemarks false and the limit set to 5.
        /// </summary>
        public async Task<IEnumerable<EventType>> GetLast5DispatchEvents(List<String> users)
        {
            // Arguments follow the Light method's order: byTime=false, byRemarks=false,
            // byUsers=true, then both times as the current UTC time.
            return await GetEventsLightFieldsFiltered(false, false, true, DateTime.UtcNow, DateTime.UtcNow, null, users, false, 5);
        }

        /// <summary>
        /// Passes straight through to GetEvents, reordering the arguments into its sequence:
        /// remarks flag and list, users flag and list, time flag and range, limit, excludeRemarks.
        /// </summary>
        public async Task<IEnumerable<EventType>> GetEventsAllFieldsFiltered(bool byTime, bool byRemarks, bool byUsers, DateTime startTime, DateTime endTime, List<EventRemarksType?> remarks, List<string> users, bool excludeRemarks, int limit)
        {
            return await GetEvents(byRemarks, remarks, byUsers, users, byTime, startTime, endTime, limit, excludeRemarks);
        }

        /// <summary>
        /// Same as GetEventsAllFieldsFiltered except that the remarks arrive as non-nullable
        /// values.
        /// </summary>
        public async Task<IEnumerable<EventType>> GetEventsLightFieldsFiltered(bool byTime, bool byRemarks, bool byUsers, DateTime startTime, DateTime endTime, List<EventRemarksType> remarks, List<string> users, bool excludeRemarks, int limit)
        {
            // Lifts each remark to its nullable form, so [A, B] becomes [A?, B?] to match
            // GetEvents. A null list stays null through the ?. operator.
            return await GetEvents(byRemarks, remarks?.Select(r => (EventRemarksType?)r).ToList(), byUsers, users, byTime, startTime, endTime, limit, excludeRemarks);
        }

        #endregion

        #region DocumentsSearch

        /// <summary>
        /// Forwards to GetDailyUserChecklist without cancellation support.
        /// </summary>
        public async Task<IDailyUserChecklistType> GetDailyUserChecklistTypeAllFields(object documentId)
        {
            return await GetDailyUserChecklist(documentId);
        }
        /// <summary>
        /// Forwards to GetDailyUserChecklistDetails, passing the token through so the caller can
        /// cancel the lookup.
        /// </summary>
        public async Task<IDailyUserChecklistType> GetDailyUserChecklistTypeLight(object documentId, CancellationToken cT = default)
        {
            return await GetDailyUserChecklistDetails(documentId, cT);
        }

        #endregion
    }
}
