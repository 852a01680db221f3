using GraphQL;
using GraphQL.Client.Http;
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Proxies.ProxyServices.WFM
{
    using Infrastructure.Common.Interfaces.Services;
    using System.Threading;
    using WfmSubscriptionResponse = GraphQL.GraphQLResponse<Infrastructure.Common.Interfaces.WFM.Subscription>;


    /// <summary>
    /// WFM PROXY SERVICE
    /// </summary>
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        #region REST API

        #region DELETE QUESTION


        /// <summary>
        /// Sends the whole question object as JSON and returns whatever the server echoes back,
        /// read as the interface type.
        /// </summary>
        public async Task<IOrderedQuestionType> DeleteOrderQuestionType(IOrderedQuestionType input)
        {
            string url = $"WFM/deleteOrderQuestionType";

            // The response status is never checked; an error body is read as if it were the result
            // type, so a failed call may throw on deserialization or return a partly filled
            // object.
            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, input))
            {
                // Reads straight into the interface type, so it only works if the configured
                // formatter can build a concrete object for IOrderedQuestionType.
                return await response.Content.ReadAsAsync<IOrderedQuestionType>();
            }
        }

        public async Task<IOrderedQuestionType> GetOrderQuestionByDocumentId(object documentId, CancellationToken ct)
        {
            // The id is put into the query string with its ToString form and no escaping, so an id
            // holding '&', '=' or spaces changes the request.
            string url = $"WFM/getOrderQuestionByDocumentId?documentId={documentId}";

            // The token cancels only the request; reading the body afterwards takes no token.
            using (HttpResponseMessage response = await Client.GetAsync(url, ct))
            {
                return await response.Content.ReadAsAsync<IOrderedQuestionType>();
            }
        }

        #endregion DELETE QUESTION

        #region Mission Assignments

        public async Task<IMissionListAssignmentType> AddMissionListAssignment(IMissionListAssignmentType newMissionListAssignment)
        {
            string url = $"WFM/addMissionListAssignment";


            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, newMissionListAssignment))
            {
                return await response.Content.ReadAsAsync<IMissionListAssignmentType>();
            }
        }

        public async Task<IMissionListAssignmentType> UpdateMissionListAssignment(IMissionListAssignmentType updatedMissionListAssignment)
        {
            string url = $"WFM/updateMissionListAssignment";

            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, updatedMissionListAssignment))
            {
                return await response.Content.ReadAsAsync<IMissionListAssignmentType>();
            }
        }

        public async Task<IMissionListAssignmentType> DeleteMissionListAssignment(IMissionListAssignmentType toDelete)
        {
            string url = $"WFM/deleteMissionListAssignment";

            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, toDelete))
            {
                return await response.Content.ReadAsAsync<IMissionListAssignmentType>();
            }
        }

        /// <summary>
        /// Returns every mission list assignment with its full data; use the Light variant when
        /// only summary fields are needed.
        /// </summary>
        public async Task<IEnumerable<IMissionListAssignmentType>> GetAllMissionListAssignments()
        {
            var url = $"WFM/getAllMissionListAssignments";
            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                // Reads into the concrete list type because an interface cannot be built by the
                // formatter; a null body gives a null list and the Select below then throws.
                var mlaList = await response.Content.ReadAsAsync<List<MissionListAssignmentType>>();
                // The cast cannot fail since the elements are already of the concrete type; the
                // result is lazy over the list that was read.
                return mlaList.Select(x => x as IMissionListAssignmentType);
            }
        }

        public async Task<IEnumerable<IMissionListAssignmentType>> GetAllMissionListAssignmentsLight()
        {
            var url = $"WFM/getAllMissionListAssignmentsLight";
            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                var mlaList = await response.Content.ReadAsAsync<List<MissionListAssignmentType>>();
                return mlaList.Select(x => x as IMissionListAssignmentType);
            }
        }

        /// <summary>
        /// Returns one mission list assignment with all fields, unlike the Light single read which
        /// takes a token and may leave fields unset.
        /// </summary>
        public async Task<IMissionListAssignmentType> GetMissionListAssignmentsAllFields(object documentId) // ALL FIELDS on a SINGLE OBJECT
        {
            var url = $"WFM/getMissionListAssignmentsAllFields?documentId={documentId}";

            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                var mla = await response.Content.ReadAsAsync<MissionListAssignmentType>();
                return mla as IMissionListAssignmentType;
            }
        }

        public async Task<IMissionListAssignmentType> GetMissionListAssignmentsLight(object documentId, CancellationToken cT)
        {
            var url = $"WFM/getMissionListAssignmentsLight?documentId={documentId}";

            using (HttpResponseMessage response = await Client.GetAsync(url, cT))
            {
                var mla = await response.Content.ReadAsAsync<MissionListAssignmentType>();
                return mla as IMissionListAssignmentType;
            }
        }

        public async Task<IMissionAssignmentType> AddMissionAssignment(IMissionAssignmentType newMissionAssignment)
        {
            string url = $"WFM/addMissionAssignment";


            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, newMissionAssignment))
            {
                return await response.Content.ReadAsAsync<IMissionAssignmentType>();
            }
        }

        /// <summary>
        /// The id argument is not sent; the server identifies the assignment from the posted object
        /// alone.
        /// </summary>
        public async Task<IMissionAssignmentType> UpdateMissionAssignment(IMissionAssignmentType updatedMissionAssignment, object missionAssignmentId)
        {
            string url = $"WFM/updateMissionAssignment";

            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, updatedMissionAssignment))
            {
                return await response.Content.ReadAsAsync<IMissionAssignmentType>();
            }
        }

        /// <summary>
        /// This delete uses GET with the id in the query string, unlike the other deletes, which
        /// post the whole object.
        /// </summary>
        public async Task<IMissionAssignmentType> DeleteMissionAssignment(object missionAssignmentId)
        {
            string url = $"WFM/deleteMissionAssignment?documentId={missionAssignmentId}";

            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                return await response.Content.ReadAsAsync<IMissionAssignmentType>();
            }
        }

        public async Task<IEnumerable<IMissionAssignmentType>> GetAllMissionAssignmentsLight()
        {
            var url = $"WFM/getAllMissionAssignmentsLight";
            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                var maList = await response.Content.ReadAsAsync<List<MissionAssignmentType>>();
                return maList.Select(x => x as IMissionAssignmentType);
            }
        }

        public async Task<IMissionAssignmentType> GetMissionAssignmentAllFields(object documentId)
        {
            var url = $"WFM/getMissionAssignmentAllFields?documentId={documentId}";

            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                var ma = await response.Content.ReadAsAsync<MissionAssignmentType>();
                return ma as IMissionAssignmentType;
            }
        }

        public async Task<IMissionAssignmentType> GetMissionAssignmentLight(object documentId, CancellationToken cT)
        {
            var url = $"WFM/getMissionAssignmentLight?documentId={documentId}";

            using (HttpResponseMessage response = await Client.GetAsync(url, cT))
            {
                var ma = await response.Content.ReadAsAsync<MissionAssignmentType>();
                return ma as IMissionAssignmentType;
            }
        }

        #endregion Mission Assignments

        #region USERS

        /// <summary>
        /// The user id goes into the query string unescaped, so it must hold no reserved URL
        /// characters.
        /// </summary>
        public async Task<IWfmUserType> GetUserById(string userId)
        {
            var url = $"WFM/getUserById?userId={userId}";

            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                return await response.Content.ReadAsAsync<IWfmUserType>();
            }
        }

        public async Task<IEnumerable<IWfmUserType>> GetAllWfmUsersLight()
        {
            var url = $"WFM/getAllWfmUsersLight";
            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                var wfmUserList = await response.Content.ReadAsAsync<List<WfmUserType>>();
                return wfmUserList.Select(x => x as IWfmUserType);
            }
        }

        /// <summary>
        /// Same lookup as GetUserById but keyed by the stored document id rather than the user id.
        /// </summary>
        public async Task<IWfmUserType> GetUserByDocumentId(object documentId)
        {
            var url = $"WFM/getUserByDocumentId?documentId={documentId}";

            using (HttpResponseMessage response = await Client.GetAsync(url))
            {
                return await response.Content.ReadAsAsync<IWfmUserType>();
            }
        }

        #endregion USERS


        #endregion REST API

        #region SUBSCRIPTIONS


        /// <summary>
        /// Subscribes to every server event with all its fields and the event source. Returns the
        /// handle that ends the subscription when disposed, or null if setting it up failed;
        /// callers must check for null before disposing.
        /// </summary>
        public async Task<IDisposable> SubscribeToEvents(Action<WfmSubscriptionResponse> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // Errors that happen after the subscription starts go to errorHandler; only errors
                // raised while building or starting it reach the catch below.
                var subRequest = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                    .WithAllEvent(new EventTypeQueryBuilder()
                    .WithAllFields()
                    .WithEventSource()
                    ).Build(Formatting.Indented)
                };
                return await SubscribeByRequest(subRequest, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                // The failure is logged and hidden from the caller, who only sees the null result.
                LoggerHelper.Error(ex, "SubscribeToEvents");
                return null;
            }
        }

        /// <summary>
        /// Subscribes to newly added mission assignments. The selected fields decide what the
        /// handler gets in the response, so a field missing here arrives empty even if the server
        /// holds it.
        /// </summary>
        public async Task<IDisposable> SubscribeToAddMissionAssignments(Action<WfmSubscriptionResponse> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // The selection includes the recurrence rule with its exception occurrences, and
                // each exception's own mission id and times, so handlers can rebuild a recurring
                // assignment without another call.
                var subRequest = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder().WithNewMissionAssignment(new MissionAssignmentTypeQueryBuilder()
                                                                                        .WithId()
                                                                                        .WithUserId()
                                                                                        .WithMissionId()
                                                                                        .WithStartTime()
                                                                                        .WithEndTime()
                                                                                        .WithPriority()
                                                                                        .WithStartReminderTime()
                                                                                        .WithEndReminderTime()
                                                                                        .WithIsSnooze()
                                                                                        .WithStoredRecurrenceRule(new StoredRecurrenceRuleTypeQueryBuilder()
                                                                                                                        .WithRecurrencePattern()
                                                                                                                        .WithExceptionOccurrence(new ExceptionOccurrenceTypeQueryBuilder()
                                                                                                                                                        .WithExceptionDate()
                                                                                                                                                        .WithMissionAssignment(new MissionAssignmentOutputTypeQueryBuilder()
                                                                                                                                                                                    .WithMissionId()
                                                                                                                                                                                    .WithStartTime()
                                                                                                                                                                                    .WithEndTime()
                                                                                                                                                        )
                                                                                                                        )
                                                                                        )
                                                                                        .WithMission(new MissionTypeQueryBuilder()
                                                                                                        .WithId()
                                                                                                        .WithName()
                                                                                        )
                                                                                        .WithUsers(new WfmUserTypeQueryBuilder()
                                                                                                        .WithId()
                                                                                                        .WithName()
                                                                                                        .WithUserId()
                                                                                        )
                                                                                )
                    .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(subRequest, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "SubscribeToAddMissionAssignments");
                return null;
            }
        }

        /// <summary>
        /// Subscribes to updated mission assignments with the same field selection as the add
        /// subscription; keep the two in step so handlers can treat added and updated items alike.
        /// </summary>
        public async Task<IDisposable> SubscribeToUpdateMissionAssignments(Action<WfmSubscriptionResponse> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var subRequest = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder().WithUpdateMissionAssignment(
                        new MissionAssignmentTypeQueryBuilder()
                                .WithId().WithUserId().WithMissionId().WithStartTime().WithEndTime().WithPriority()
                                .WithStartReminderTime().WithEndReminderTime().WithIsSnooze()
                                .WithStoredRecurrenceRule(new StoredRecurrenceRuleTypeQueryBuilder()
                                                            .WithRecurrencePattern()
                                                            .WithExceptionOccurrence(new ExceptionOccurrenceTypeQueryBuilder()
                                                                                        .WithExceptionDate()
                                                                                        .WithMissionAssignment(new MissionAssignmentOutputTypeQueryBuilder()
                                                                                                                        .WithMissionId()
                                                                                                                        .WithStartTime()
                                                                                                                        .WithEndTime()
                                                                                        )
                                                            )
                                )
                                .WithMission(new MissionTypeQueryBuilder()
                                                .WithId()
                                                .WithName()
                                )
                                .WithUsers(new WfmUserTypeQueryBuilder()
                                                .WithId()
                                                .WithName()
                                                .WithUserId()
                                )
                    )
                    .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(subRequest, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "SubscribeToUpdateMissionAssignments");
                return null;
            }
        }

        /// <summary>
        /// Subscribes to deleted mission assignments. This selection differs from add and update:
        /// it leaves out user id, reminders, snooze and recurrence, and adds created time, creating
        /// user and the mission activity, so delete handlers must not rely on the left-out fields.
        /// </summary>
        public async Task<IDisposable> SubscribeToDeleteMissionAssignments(Action<WfmSubscriptionResponse> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                // User entries here carry only id and name, not user id as in the other
                // subscriptions.
                var subRequest = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder().WithDeleteMissionAssignment(new MissionAssignmentTypeQueryBuilder()
                                                                                        .WithId()
                                                                                        .WithMissionId()
                                                                                        .WithStartTime()
                                                                                        .WithEndTime()
                                                                                        .WithPriority()
                                                                                        .WithCreatedAt()
                                                                                        .WithCreatedUser(new WfmUserTypeQueryBuilder()
                                                                                                            .WithId()
                                                                                                            .WithName()
                                                                                        )
                                                                                        .WithUsers(new WfmUserTypeQueryBuilder()
                                                                                                        .WithId()
                                                                                                        .WithName()
                                                                                        )
                                                                                        .WithMission(new MissionTypeQueryBuilder()
                                                                                                        .WithId()
                                                                                                        .WithName()
                                                                                                        .WithActivity()
                                                                                        )
                                                                                )
                    .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(subRequest, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, "SubscribeToDeleteMissionAssignments");
                return null;
            }
        }

        #endregion SUBSCRIPTIONS
    }
}
