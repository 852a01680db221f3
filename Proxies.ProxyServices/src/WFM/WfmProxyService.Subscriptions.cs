/*
 * Opens GraphQL subscriptions for add, update and delete events on mission lists, for add and
 * delete events on locations, and for add events on questions. Each public method composes a
 * selection set with the fluent query builders, wraps it in a GraphQLHttpRequest and hands it,
 * with the caller's callbacks, to SubscribeByRequest. The IDisposable that SubscribeByRequest
 * yields is passed back to the caller as the subscription handle. Every method catches any
 * exception, logs it under its own method name and returns null instead of rethrowing, so callers
 * must null-check the result.
 */
using System;
using System.Threading.Tasks;

using GraphQL;
using GraphQL.Client.Http;

using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : IWfmProxyService
    {
        /// <summary>
        /// Returns the handle from SubscribeByRequest, or null when building the query or
        /// subscribing throws.
        /// </summary>
        public async Task<IDisposable> SubscribeToAddMissionLists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // The selection set decides which fields appear in each pushed payload. Here it
                // covers the list's scalar fields, its missions, its ordered missions each with a
                // nested mission id and name, and the creating user's id and name.
                var request = new GraphQLHttpRequest
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithNewMissionList(new MissionListTypeQueryBuilder()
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
                                .WithStartTime()
                                .WithPrQrCodeCollection())
                            .WithOrderedMissionIds()
                            .WithOrderedMissions(new OrderedMissionTypeQueryBuilder()
                                .WithId()
                                .WithMissionId()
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
                                .WithName()))
                        .Build(Formatting.Indented, 2)
                };

                // Awaiting inside the try means a failure inside SubscribeByRequest is caught here
                // too, not left to surface to the caller.
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                // The method name is the only context logged with the exception, so it tells the
                // six subscription methods apart in the log.
                LoggerHelper.Error(ex, "SubscribeToAddMissionLists");
                // The task completes with null rather than faulting; the exception is only logged.
                return null;
            }
        }

        /// <summary>
        /// Mirrors SubscribeToAddMissionLists but asks for the update event, with the same
        /// null-on-failure contract.
        /// </summary>
        public async Task<IDisposable> SubscribeToUpdateMissionLists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // The ordered-mission selection is richer than on the add path. Each nested
                // mission also carries description, PrQrCode, activity and duration, so update
                // handlers get more mission detail per ordered entry.
                var request = new GraphQLHttpRequest
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithUpdateMissionList(new MissionListTypeQueryBuilder()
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
                                .WithStartTime()
                                .WithPrQrCodeCollection())
                            .WithCreatedUser(new WfmUserTypeQueryBuilder()
                                .WithId()
                                .WithName())
                            .WithOrderedMissionIds()
                            .WithOrderedMissions(new OrderedMissionTypeQueryBuilder()
                                .WithId()
                                .WithMission(new MissionTypeQueryBuilder()
                                    .WithId()
                                    .WithName()
                                    .WithDescription()
                                    .WithPrQrCode()
                                    .WithActivity()
                                    .WithDuration())
                                .WithMissionId()
                                .WithSerialNumber()
                                .WithMinTimes()
                                .WithMaxTimes())
                            .WithOrder())
                        .Build(Formatting.Indented, 2)
                };

                // Same hand-off as the other methods: the request and both callbacks go unchanged
                // to SubscribeByRequest.
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "SubscribeToUpdateMissionLists");
                // Any exception during building or subscribing ends here, so a null handle means
                // no subscription was opened.
                return null;
            }
        }

        /// <summary>
        /// Subscribes to mission list deletions, returning null and logging if building or
        /// subscribing throws.
        /// </summary>
        public async Task<IDisposable> SubscribeToDeleteMissionLists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // This selection omits tags, ordered mission ids, ordered missions and order, so
                // delete payloads carry only the list's scalars, its missions and its creating
                // user.
                var request = new GraphQLHttpRequest
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithDeleteMissionList(new MissionListTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithDescription()
                            .WithOrgId()
                            .WithCreatedAt()
                            .WithUpdatedAt()
                            .WithIsDeleted()
                            .WithMissionIds()
                            .WithMissions(new MissionTypeQueryBuilder()
                                .WithId()
                                .WithName()
                                .WithActivity()
                                .WithCreatedAt()
                                .WithDescription()
                                .WithDuration()
                                .WithStartTime()
                                .WithPrQrCodeCollection())
                            .WithCreatedUser(new WfmUserTypeQueryBuilder()
                                .WithId()
                                .WithName()))
                        .Build(Formatting.Indented, 2)
                };

                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "SubscribeToDeleteMissionLists");
                return null;
            }
        }

        /// <summary>
        /// Subscribes to new-location events under the same try, log and return-null pattern.
        /// </summary>
        public async Task<IDisposable> SubscribeToAddLocations(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // Location and map centre each use a separate LocationOutputPairQueryBuilder so
                // that both coordinate pairs get latitude and longitude, alongside zoom level and
                // radius.
                var request = new GraphQLHttpRequest
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithNewLocation(new LocationTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithLocation(new LocationOutputPairQueryBuilder()
                                .WithLatitude()
                                .WithLongitude())
                            .WithMapCenter(new LocationOutputPairQueryBuilder()
                                .WithLatitude()
                                .WithLongitude())
                            .WithCreatedAt()
                            .WithDescription()
                            .WithZoomLevel()
                            .WithRadius())
                        .Build(Formatting.Indented, 2)
                };

                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "SubscribeToAddLocations");
                return null;
            }
        }

        /// <summary>
        /// Subscribes to location deletions, returning null and logging if building or subscribing
        /// throws.
        /// </summary>
        public async Task<IDisposable> SubscribeToDeleteLocations(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // Unlike the add path, this selection requests neither map centre nor radius, so
                // handlers of delete events cannot read those fields from the payload.
                var request = new GraphQLHttpRequest
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithDeleteLocation(new LocationTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithLocation(new LocationOutputPairQueryBuilder()
                                .WithLatitude()
                                .WithLongitude())
                            .WithCreatedAt()
                            .WithDescription()
                            .WithZoomLevel())
                        .Build(Formatting.Indented, 2)
                };

                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "SubscribeToDeleteLocations");
                return null;
            }
        }

        /// <summary>
        /// Subscribes to new-question events under the same try, log and return-null pattern.
        /// </summary>
        public async Task<IDisposable> SubscribeToAddQuestions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // Every selected question field is a flat scalar with no nested builder, covering
                // content, options, ownership and the full created, updated and deleted audit set.
                var request = new GraphQLHttpRequest
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithNewQuestion(new QuestionTypeQueryBuilder()
                            .WithId()
                            .WithQuestion()
                            .WithQuestionsType()
                            .WithIsRequired()
                            .WithExpectedAns()
                            .WithOptions()
                            .WithOrgId()
                            .WithCreatedAt()
                            .WithCreatedBy()
                            .WithUpdatedAt()
                            .WithUpdatedBy()
                            .WithDeletedAt()
                            .WithDeletedBy()
                            .WithIsDeleted())
                        .Build(Formatting.Indented, 2)
                };

                // The caller keeps the returned handle, since it is the only thing this class
                // gives back for the subscription.
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "SubscribeToAddQuestions");
                // As in the other methods, failure yields null, so callers that dispose the handle
                // must check it first.
                return null;
            }
        }
    }
}
