/*
 * Opens GraphQL subscriptions for changes to questions and checklists: updated and deleted
 * questions, and added, updated and deleted checklists. Each method uses the fluent query builders
 * to pick the fields the server should send with each event, wraps the built query string in a
 * GraphQLHttpRequest, and passes it with the caller's event and error handlers to
 * SubscribeByRequest. The IDisposable that SubscribeByRequest yields is returned. If building or
 * subscribing throws, the exception is logged under the method's name and null is returned. The
 * methods keep no fields of their own and do not depend on each other being called first.
 */
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Composition;
using GraphQL;
using GraphQL.Client.Http;
using static Infrastructure.Common.Interfaces.WFM.CheckListTypeQueryBuilder;
using static Infrastructure.Common.Interfaces.WFM.OrderedQuestionTypeQueryBuilder;
using static Infrastructure.Common.Interfaces.WFM.QuestionTypeQueryBuilder;
using static Infrastructure.Common.Interfaces.WFM.WfmUserTypeQueryBuilder;
using GraphQL.Client.Abstractions.Websocket;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {

        /// <summary>
        /// Returns what SubscribeByRequest yields, or null (the default of IDisposable) when any
        /// step throws, so callers must check for null before keeping or disposing the result.
        /// </summary>
        public async Task<IDisposable> SubscribeToUpdateQuestions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                GraphQLHttpRequest req;
                // The field list passed to WithUpdateQuestion decides what each update event
                // carries. Here it includes Tags, which the delete-question subscription below
                // does not request. A field left out of this chain will not be in the response
                // payload handed to eventHandler.
                var graphQlQueryBuilder = new SubscriptionQueryBuilder().WithUpdateQuestion(
                                    new QuestionTypeQueryBuilder()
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
                                    .WithIsDeleted()
                                    .WithTags());

                // Only Query is set, so the request carries no variables or operation name. Every
                // filter and field must already be in the built query text.
                req = new GraphQLHttpRequest
                {
                    Query = graphQlQueryBuilder.Build()
                };


                // The await sits inside the try block, so a faulted task from SubscribeByRequest
                // is caught by the catch below, the same as a synchronous throw from the builders.
                return await SubscribeByRequest(req, eventHandler, errorHandler);

            }
            catch (Exception ex)
            {
                // errorHandler is not called here. A failure while setting up the subscription is
                // only written to the log, while errorHandler is passed on to SubscribeByRequest.
                LoggerHelper.Error(ex, "SubscribeToUpdateQuestions");
                return default;
            }
        }


        public async Task<IDisposable> SubscribeToDeleteQuestions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                GraphQLHttpRequest req;
                // This uses the same question fields as the update subscription except Tags.
                // Delete events therefore arrive without tags, and a consumer that shares one
                // handler for both events should not expect them.
                var graphQlQueryBuilder = new SubscriptionQueryBuilder().WithDeleteQuestion(
                                    new QuestionTypeQueryBuilder()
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
                                    .WithIsDeleted());

                // The request is built from the finished builder, so any field added to the
                // selection above must be chained before Build is called.
                req = new GraphQLHttpRequest
                {
                    Query = graphQlQueryBuilder.Build()
                };


                // The handlers pass through unchanged. Each event then reaches eventHandler as a
                // GraphQLResponse<Subscription>, and the deletion sits in whatever part of
                // Subscription matches the delete-question field.
                return await SubscribeByRequest(req, eventHandler, errorHandler);

            }
            catch (Exception ex)
            {
                // Logged under this method's own name, which keeps failures traceable to the event
                // type even though all five methods return the same null.
                LoggerHelper.Error(ex, "SubscribeToDeleteQuestions");
                return default;
            }
        }


        public async Task<IDisposable> SubscribeToAddChecklists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                GraphQLHttpRequest req;
                // Nested builders pick sub-fields for each related object. Embedded questions get
                // id, text, type, creation time, expected answer, required flag and options. The
                // creating user gets only id and name. Each ordered question gets its limits,
                // serial number, question id and a nested question reduced to id and text.
                var graphQlQueryBuilder = new SubscriptionQueryBuilder().WithNewCheckList(
                                    new CheckListTypeQueryBuilder()
                                    .WithId()
                                    .WithName()
                                    .WithQuestionId()
                                    .WithQuestions(
                                    new QuestionTypeQueryBuilder()
                                    .WithId()
                                    .WithQuestion()
                                    .WithQuestionsType()
                                    .WithCreatedAt()
                                    .WithExpectedAns()
                                    .WithIsRequired()
                                    .WithOptions()
                                    )
                                    .WithCreatedAt()
                                    .WithUpdatedAt()
                                    .WithCreatedBy()
                                    .WithDeletedAt()
                                    .WithOrgId()
                                    .WithUpdatedBy()
                                    .WithDeletedBy()

                                    .WithCreatedUser(
                                    new WfmUserTypeQueryBuilder()
                                    .WithId()
                                    .WithName()
                                    )
                                    .WithTags()
                                    .WithOrder()
                                    .WithOrderedQuestionIds()
                                    .WithOrderedQuestions(
                                    new OrderedQuestionTypeQueryBuilder()
                                    .WithId()
                                    .WithMinTimes()
                                    .WithMaxTimes()
                                    .WithSerialNumber()
                                    .WithQuestionId()
                                    .WithQuestion(
                                    new QuestionTypeQueryBuilder()
                                    .WithId()
                                    .WithQuestion()
                                    )
                                    ));

                // Build turns the whole nested builder tree into a single query string, so one
                // request covers the checklist and all its nested selections.
                req = new GraphQLHttpRequest
                {
                    Query = graphQlQueryBuilder.Build()
                };


                // A new checklist event is delivered through the same eventHandler signature as
                // the other subscriptions here. The Subscription payload type is shared, and only
                // the selected root field differs.
                return await SubscribeByRequest(req, eventHandler, errorHandler);

            }
            catch (Exception ex)
            {
                // Returning default lets the caller treat a failed subscribe as "no subscription"
                // instead of catching the exception itself.
                LoggerHelper.Error(ex, "SubscribeToAddChecklists");
                return default;
            }
        }


        public async Task<IDisposable> SubscribeToUpdateChecklists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                GraphQLHttpRequest req;
                // The selection is field-for-field the same as the add-checklist subscription, so
                // both events fill checklist objects the same way. A change to one chain should
                // usually be mirrored in the other to keep them consistent.
                var graphQlQueryBuilder = new SubscriptionQueryBuilder().WithUpdateCheckList(
                                    new CheckListTypeQueryBuilder()
                                    .WithId()
                                    .WithName()
                                    .WithQuestionId()
                                    .WithQuestions(
                                    new QuestionTypeQueryBuilder()
                                    .WithId()
                                    .WithQuestion()
                                    .WithQuestionsType()
                                    .WithCreatedAt()
                                    .WithExpectedAns()
                                    .WithIsRequired()
                                    .WithOptions()
                                    )
                                    .WithCreatedAt()
                                    .WithUpdatedAt()
                                    .WithCreatedBy()
                                    .WithDeletedAt()
                                    .WithOrgId()
                                    .WithUpdatedBy()
                                    .WithDeletedBy()

                                    .WithCreatedUser(
                                    new WfmUserTypeQueryBuilder()
                                    .WithId()
                                    .WithName()
                                    )
                                    .WithTags()
                                    .WithOrder()
                                    .WithOrderedQuestionIds()
                                    .WithOrderedQuestions(
                                    new OrderedQuestionTypeQueryBuilder()
                                    .WithId()
                                    .WithMinTimes()
                                    .WithMaxTimes()
                                    .WithSerialNumber()
                                    .WithQuestionId()
                                    .WithQuestion(
                                    new QuestionTypeQueryBuilder()
                                    .WithId()
                                    .WithQuestion()
                                    )
                                    ));

                // As in the other methods, the query string is the only content of the request.
                // The subscription kind is chosen by the root builder method, here
                // WithUpdateCheckList.
                req = new GraphQLHttpRequest
                {
                    Query = graphQlQueryBuilder.Build()
                };


                // Nothing is stored on the instance. Ending the update stream depends entirely on
                // the caller keeping and disposing the returned object.
                return await SubscribeByRequest(req, eventHandler, errorHandler);

            }
            catch (Exception ex)
            {
                // Same handling as the other methods: the error is logged with its name and null
                // is returned.
                LoggerHelper.Error(ex, "SubscribeToUpdateChecklists");
                return default;
            }
        }


        public async Task<IDisposable> SubscribeToDeleteChecklists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                GraphQLHttpRequest req;
                // The delete payload requests fewer fields than the add and update payloads. Tags,
                // Order, OrderedQuestionIds and OrderedQuestions are not selected, so handlers
                // receiving a deleted checklist must not rely on ordering data. The basic fields,
                // embedded questions and creating user are still requested.
                var graphQlQueryBuilder = new SubscriptionQueryBuilder().WithDeleteCheckList(
                                    new CheckListTypeQueryBuilder()
                                    .WithId()
                                    .WithName()
                                    .WithQuestionId()
                                    .WithQuestions(
                                    new QuestionTypeQueryBuilder()
                                    .WithId()
                                    .WithQuestion()
                                    .WithQuestionsType()
                                    .WithCreatedAt()
                                    .WithExpectedAns()
                                    .WithIsRequired()
                                    .WithOptions()
                                    )
                                    .WithCreatedAt()
                                    .WithUpdatedAt()
                                    .WithCreatedBy()
                                    .WithDeletedAt()
                                    .WithOrgId()
                                    .WithUpdatedBy()
                                    .WithDeletedBy()

                                    .WithCreatedUser(
                                    new WfmUserTypeQueryBuilder()
                                    .WithId()
                                    .WithName()
                                    ));

                // The built query holds only the fields chained above, so anything a delete
                // handler needs has to be added to that chain before Build is called.
                req = new GraphQLHttpRequest
                {
                    Query = graphQlQueryBuilder.Build()
                };


                // The returned object is passed straight back to the caller. This method adds no
                // wrapping around the delete-checklist stream.
                return await SubscribeByRequest(req, eventHandler, errorHandler);

            }
            catch (Exception ex)
            {
                // Logs under this method's name and returns null, so callers check the result for
                // null here as with every other subscription in this class.
                LoggerHelper.Error(ex, "SubscribeToDeleteChecklists");
                return default;
            }
        }



    }
}
