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


        public async Task<IOrderedQuestionType> DeleteOrderQuestionType(IOrderedQuestionType input)
        {
            return await DeleteQuestionOrderType(input);
        }

        public async Task<IOrderedQuestionType> GetOrderQuestionByDocumentId(object documentId, CancellationToken ct)
        {
            var query = new WfmAppSchemaQueryBuilder()
                .WithOrderedQuestion(new OrderedQuestionTypeQueryBuilder().WithAllFields(), documentId)
                .Build(Formatting.Indented);
            return (await DoQueryAsync(query, ct))?.OrderedQuestion?.FirstOrDefault();
        }

        #endregion DELETE QUESTION

        #region Mission Assignments

        public async Task<IMissionListAssignmentType> AddMissionListAssignment(IMissionListAssignmentType newMissionListAssignment)
        {
            return await AddMissionListAssignmentAsync(newMissionListAssignment);
        }

#if false // second copy; the builder-based one in WfmProxyService.UpdateAssignmentsAndMissionLists.cs is built
        public async Task<IMissionListAssignmentType> UpdateMissionListAssignment(IMissionListAssignmentType updatedMissionListAssignment)
        {
            string url = $"WFM/updateMissionListAssignment";

            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, updatedMissionListAssignment))
            {
                return await response.Content.ReadAsAsync<IMissionListAssignmentType>();
            }
        }
#endif

#if false // second copy; the builder-based one in WfmProxyService.Deletes.cs is built
        public async Task<IMissionListAssignmentType> DeleteMissionListAssignment(IMissionListAssignmentType toDelete)
        {
            string url = $"WFM/deleteMissionListAssignment";

            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, toDelete))
            {
                return await response.Content.ReadAsAsync<IMissionListAssignmentType>();
            }
        }
#endif

        /// <summary>
        /// Returns every mission list assignment with its full data; use the Light variant when
        /// only summary fields are needed.
        /// </summary>
        public async Task<IEnumerable<IMissionListAssignmentType>> GetAllMissionListAssignments()
        {
            return await GetMissionListAssignmentsAsync();
        }

        public async Task<IEnumerable<IMissionListAssignmentType>> GetAllMissionListAssignmentsLight()
        {
            return await GetMissionListAssignmentsAsync2();
        }

        /// <summary>
        /// Returns one mission list assignment with all fields, unlike the Light single read which
        /// takes a token and may leave fields unset.
        /// </summary>
        public async Task<IMissionListAssignmentType> GetMissionListAssignmentsAllFields(object documentId) // ALL FIELDS on a SINGLE OBJECT
        {
            return await GetMissionListAssignmentAsync(documentId);
        }

        public async Task<IMissionListAssignmentType> GetMissionListAssignmentsLight(object documentId, CancellationToken cT)
        {
            return await GetMissionListAssignmentAsync(documentId, cT);
        }

        public async Task<IMissionAssignmentType> AddMissionAssignment(IMissionAssignmentType newMissionAssignment)
        {
            return await AddMissionAssignmentAsync(newMissionAssignment);
        }

        /// <summary>
        /// The id argument is not sent; the server identifies the assignment from the posted object
        /// alone.
        /// </summary>
#if false // second copy; the builder-based one in WfmProxyService.UpdateAssignmentsAndMissionLists.cs is built
        public async Task<IMissionAssignmentType> UpdateMissionAssignment(IMissionAssignmentType updatedMissionAssignment, object missionAssignmentId)
        {
            string url = $"WFM/updateMissionAssignment";

            using (HttpResponseMessage response = await Client.PostAsJsonAsync(url, updatedMissionAssignment))
            {
                return await response.Content.ReadAsAsync<IMissionAssignmentType>();
            }
        }
#endif

        public async Task<IMissionAssignmentType> DeleteMissionAssignment(object missionAssignmentId)
        {
            return await SoftDeleteMissionAssignment(missionAssignmentId);
        }

        public async Task<IEnumerable<IMissionAssignmentType>> GetAllMissionAssignmentsLight()
        {
            return await GetMissionAssignmentsAsync();
        }

        public async Task<IMissionAssignmentType> GetMissionAssignmentAllFields(object documentId)
        {
            return await GetMissionAssignmentById(documentId);
        }

        public async Task<IMissionAssignmentType> GetMissionAssignmentLight(object documentId, CancellationToken cT)
        {
            return await GetMissionAssignmentListById(documentId, cT);
        }

        #endregion Mission Assignments

        #region USERS

        public async Task<IWfmUserType> GetUserById(string userId)
        {
            return await GetWfmUserByUserIdAsync(userId);
        }

        public async Task<IEnumerable<IWfmUserType>> GetAllWfmUsersLight()
        {
            return await GetWfmUsersAsync();
        }

        /// <summary>
        /// Same lookup as GetUserById but keyed by the stored document id rather than the user id.
        /// </summary>
        public async Task<IWfmUserType> GetUserByDocumentId(object documentId)
        {
            return await GetWfmUserByDocumentIdAsync(documentId);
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
