/*
 * Opens two GraphQL subscriptions for mission events, one for missions created without a template
 * and one for mission updates, and hands each to the shared SubscribeByRequest helper with the
 * caller's event and error callbacks. Each method builds its query text with nested query
 * builders, places it in a GraphQLHttpRequest, and awaits the helper. Both methods select the same
 * set of mission fields, so handlers get the same response shape for new and updated missions. If
 * any step throws, the exception is logged under the method's name and null is returned instead of
 * a subscription handle.
 */
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using GraphQL.Client.Abstractions.Websocket;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        /// <summary>
        /// Subscribes to newly created missions that have no template, invoking eventHandler with
        /// each typed Subscription response; callers must check for a null result, which means the
        /// subscription could not be set up and the error was only logged.
        /// </summary>
        public async Task<IDisposable> SubscribeToAddMissions(
            Action<GraphQL.GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            // The try covers both building the query and awaiting the helper, so a builder failure
            // and a failure raised by SubscribeByRequest end the same way.
            try
            {
                // The selection set nests builders for attachments, the creating user, the
                // supervisor user, the checklist with its questions, a single location point, and
                // a collection of locations that each carry their own point and map centre. Only
                // fields requested here come back in the response, so a field missing from this
                // chain stays unset on the deserialized mission. The created user selects id and
                // name only, while the supervisor user also selects its user id. Build is given an
                // indented formatting option, which affects only the layout of the query text.
                var request = new GraphQLHttpRequest
                {
                      Query = new SubscriptionQueryBuilder()
                                  .WithNewMissionWithoutTemplate(
                                       new MissionTypeQueryBuilder()
                                           .WithId()
                                           .WithName()
                                           .WithDescription()
                                           .WithActivity()
                                           .WithBreakCategory()
                                           .WithStartTime()
                                           .WithAttachments(
                                                new MediaReportOutputPairQueryBuilder()
                                                    .WithMediaId()
                                                    .WithMediaType()
                                                    .WithName()
                                           )
                                           .WithPrQrCode()
                                           .WithPrQrCodeCollection()
                                           .WithNfcCollection()
                                           .WithNfc()
                                           .WithCreatedAt()
                                           .WithCreatedBy()
                                           .WithCreatedUser(
                                                new WfmUserTypeQueryBuilder()
                                                    .WithId()
                                                    .WithName()
                                           )
                                           .WithUpdatedAt()
                                           .WithUpdatedBy()
                                           .WithDuration()
                                           .WithDeletedAt()
                                           .WithDeletedBy()
                                           .WithChecklistId()
                                           .WithTags()
                                           .WithSupervisorUser(
                                                new WfmUserTypeQueryBuilder()
                                                    .WithId()
                                                    .WithName()
                                                    .WithUserId()
                                           )
                                           .WithSupervisorId()
                                           .WithChecklist(
                                                new CheckListTypeQueryBuilder()
                                                    .WithId()
                                                    .WithName()
                                                    .WithQuestions(
                                                         new QuestionTypeQueryBuilder()
                                                             .WithQuestion()
                                                             .WithExpectedAns()
                                                             .WithOptions()
                                                    )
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
                                                    .WithLocation(new LocationOutputPairQueryBuilder()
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
                                                    .WithRadius()
                                           )
                                  )
                                  .Build(Formatting.Indented),
                };
                // The IDisposable produced by the helper is passed straight back to the caller,
                // who holds it for the life of the subscription.
                return await SubscribeByRequest(request,eventHandler,errorHandler);
            }
            catch (Exception e)
            {
                // The method name is the log tag, so entries from the add and update paths can be
                // told apart in the log.
                LoggerHelper.Error(e, "SubscribeToAddMissions");
                // Null stands for a failed setup; the exception is not rethrown and errorHandler
                // is not called from this catch, so the caller learns of the failure only through
                // the null result.
                return null;
            }
        }

        /// <summary>
        /// Subscribes to mission updates with the same callback contract and null-on-failure result
        /// as the add subscription, but requests the update-mission subscription field instead of
        /// the new-mission one.
        /// </summary>
        public async Task<IDisposable> SubscribeToUpdateMissions(
            Action<GraphQL.GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            // As in the add path, query construction and the awaited helper call share one try, so
            // any exception from either leads to logging and a null result.
            try
            {
                // This selection set requests the same mission fields as the add subscription,
                // including the nested users, checklist questions and locations, though the QR
                // code and NFC fields are listed in a different order. Keeping the two sets
                // identical means one handler can treat added and updated missions alike; a field
                // added to only one query would be filled on only that event.
                var request = new GraphQLHttpRequest
                {
                      Query = new SubscriptionQueryBuilder()
                                  .WithUpdateMission(
                                       new MissionTypeQueryBuilder()
                                           .WithId()
                                           .WithName()
                                           .WithDescription()
                                           .WithActivity()
                                           .WithBreakCategory()
                                           .WithStartTime()
                                           .WithAttachments(
                                                new MediaReportOutputPairQueryBuilder()
                                                    .WithMediaId()
                                                    .WithMediaType()
                                                    .WithName()
                                           )
                                           .WithPrQrCode()
                                           .WithNfc()
                                           .WithPrQrCodeCollection()
                                           .WithNfcCollection()
                                           .WithCreatedAt()
                                           .WithCreatedBy()
                                           .WithCreatedUser(
                                                new WfmUserTypeQueryBuilder()
                                                    .WithId()
                                                    .WithName()
                                           )
                                           .WithUpdatedAt()
                                           .WithUpdatedBy()
                                           .WithDuration()
                                           .WithDeletedAt()
                                           .WithDeletedBy()
                                           .WithChecklistId()
                                           .WithTags()
                                           .WithSupervisorUser(
                                                new WfmUserTypeQueryBuilder()
                                                    .WithId()
                                                    .WithName()
                                                    .WithUserId()
                                           )
                                           .WithSupervisorId()
                                           .WithChecklist(
                                                new CheckListTypeQueryBuilder()
                                                    .WithId()
                                                    .WithName()
                                                    .WithQuestions(
                                                         new QuestionTypeQueryBuilder()
                                                             .WithQuestion()
                                                             .WithExpectedAns()
                                                             .WithOptions()
                                                    )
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
                                                    .WithLocation(new LocationOutputPairQueryBuilder()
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
                                                    .WithRadius()
                                           )
                                  )
                                  .Build(Formatting.Indented),
                };
                // The helper receives the request together with both callbacks, and its disposable
                // is returned unchanged.
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception e)
            {
                // Logged under its own method name, which separates update-subscription failures
                // from add-subscription failures.
                LoggerHelper.Error(e, "SubscribeToUpdateMissions");
                // Returning null here means the caller has nothing to dispose and receives no
                // update events until it subscribes again.
                return null;
            }
        }
    }
}
