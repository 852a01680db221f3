using Infrastructure.Common.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Infrastructure.Common.Interfaces.WFM;
using System.Threading;
using GraphQL;

namespace Infrastructure.Common.Interfaces.Services
{
    /// <summary>
    /// Contract for the client of the workforce-management GraphQL server; "Light" methods fetch a
    /// reduced field set and "AllFields" methods fetch every field of the entity.
    /// </summary>
    public interface IWfmProxyService
    {
        /// <summary>
        /// Endpoint the queries and subscriptions are sent to.
        /// </summary>
        string GraphQLUri { get; }

        /// <summary>
        /// Only login state is exposed here; callers should check it before issuing queries, since
        /// no login method is part of this contract.
        /// </summary>
        bool IsLoggedIn { get; }

        /// <summary>
        /// Text of the last failure, so callers can show a reason when a task yields no result.
        /// </summary>
        string Error { get; }

        /// <summary>
        /// Reported version string; nothing in this contract fixes its format.
        /// </summary>
        string Version { get; }

        /// <summary>
        /// Gets all missions from server.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IMissionType>> GetAllMissionsLight();

        /// <summary>
        /// Gets all details of mission defined by id
        /// </summary>
        /// <param name="documentId">ID of mission</param>
        /// <returns>Mission entity with all values</returns>
        Task<IMissionType> GetMissionAllFields(object documentId);

        /// <summary>
        /// Gets the mission light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IMissionType> GetMissionLight(object documentId, CancellationToken cT);

        /// <summary>
        /// Adds a new mission
        /// </summary>
        /// <param name="input">Mission entity to be added</param>
        /// <returns>Mission entity with id</returns>
        Task<IMissionType> AddMission(IMissionType input);

        /// <summary>
        /// Updates the mission.
        /// </summary>
        /// <param name="input">Mission entity to be updated</param>
        /// <returns>Mission entity with id and updated fields</returns>
        Task<IMissionType> UpdateMission(IMissionType input);

        /// <summary>
        /// Deletes the mission.
        /// </summary>
        /// <param name="input">Mission entity to be deleted</param>
        /// <returns>Mission entity with id</returns>
        Task<IMissionType> DeleteMission(IMissionType input);

        /// <summary>
        /// Gets all missions by description search term.
        /// </summary>
        /// <param name="description">search term</param>
        /// <returns>All results</returns>
        Task<IEnumerable<IMissionType>> GetAllMissionByDescription(String description);

        /// <summary>
        /// Uploads the filed.
        /// </summary>
        /// <param name="filePath">Path to file to be uploaded.</param>
        /// <returns>URI of the file entity in the server</returns>
        Task<string> UploadFile(string filePath);

        /// <summary>
        /// Gets all usertimesheets with all fields filterd by from/to date and user
        /// </summary>
        /// <param name="from">Start date</param>
        /// <param name="to">End date</param>
        /// <param name="user">User to be filtered by</param>
        /// <returns>UserTimeSheets</returns>
        Task<IEnumerable<IUserTimeSheetByDayType>> GetUserTimesheetsAllFields(DateTime from, DateTime to, String user);

        /// <summary>
        /// Adds a new location
        /// </summary>
        /// <param name="input">Location to add</param>
        /// <returns>Created Location entity</returns>
        Task<ILocationType> AddLocation(ILocationType input);

        /// <summary>
        /// Deletes the location
        /// </summary>
        /// <param name="input">Location entity to be deleted</param>
        /// <returns>Deleted location entity</returns>
        Task<ILocationType> DeleteLocation(ILocationType input);

        /// <summary>
        /// Gets the list of all locations.
        /// </summary>
        /// <returns>List of LocationType entities</returns>
        Task<IEnumerable<ILocationType>> GetAllLocationsLight();

        /// <summary>
        /// Gets the location light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<ILocationType> GetLocationLight(object documentId, CancellationToken cT);

        /* OrderedMissionType */
        /// <summary>
        /// Gets all ordered mission list.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IOrderedMissionType>> GetAllOrderTypesLight();

        /// <summary>
        /// Gets the ordered mission by document identifier.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IOrderedMissionType> GetOrderedMissionByDocumentId(object documentId, CancellationToken ct);

        /// <summary>
        /// Adds the type of the order.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IOrderedMissionType> AddOrderType(IOrderedMissionType input);

        /// <summary>
        /// Updates the type of the order.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IOrderedMissionType> UpdateOrderType(IOrderedMissionType input);

        /// <summary>
        /// Deletes the type of the order.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IOrderedMissionType> DeleteOrderType(IOrderedMissionType input);

        /// <summary>
        /// Gets all tag suggestions light.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<string>> GetAllTagSuggestionsLight();

        /// <summary>
        /// Gets the user mission with all fields.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IUserMissionType> GetUserMissionAllFields(object documentId);

        /// <summary>
        /// Gets the user mission light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IUserMissionType> GetUserMissionLight(object documentId, CancellationToken cT);

        /* MissionListType */
        /// <summary>
        /// Deletes the mission list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IMissionListType> DeleteMissionList(IMissionListType input);

        /// <summary>
        /// Gets all mission lists light.
        /// 
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IMissionListType>> GetAllMissionListsLight();

        /// <summary>
        /// Updates the mission list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IMissionListType> UpdateMissionList(IMissionListType input);

        /// <summary>
        /// Adds the mission list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IMissionListType> AddMissionList(IMissionListType input);

        /// <summary>
        /// Gets the mission list light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IMissionListType> GetMissionListLight(object documentId, CancellationToken cT);

        /* QuestionType */
        /// <summary>
        /// Adds the question.
        /// </summary>
        /// <param name="newQuestion">The new question.</param>
        /// <returns></returns>
        Task<IQuestionType> AddQuestion(IQuestionType newQuestion);

        /// <summary>
        /// Updates the question.
        /// </summary>
        /// <param name="updatedQuestion">The updated question.</param>
        /// <returns></returns>
        Task<IQuestionType> UpdateQuestion(IQuestionType updatedQuestion);

        /// <summary>
        /// Deletes the question.
        /// </summary>
        /// <param name="toDelete">To delete.</param>
        /// <returns></returns>
        Task<IQuestionType> DeleteQuestion(IQuestionType toDelete);

        /// <summary>
        /// Gets all questions.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IQuestionType>> GetAllQuestions();

        /// <summary>
        /// Gets all questions light.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IQuestionType>> GetAllQuestionsLight();

        /// <summary>
        /// Gets the question type light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IQuestionType> GetQuestionTypeLight(object documentId, CancellationToken cT);

        //CheckListType
        /// <summary>
        /// Adds the checklist.
        /// </summary>
        /// <param name="newChecklist">The new checklist.</param>
        /// <returns></returns>
        Task<ICheckListType> AddChecklist(ICheckListType newChecklist);

        /// <summary>
        /// Updates the checklist.
        /// </summary>
        /// <param name="updatedChecklist">The updated checklist.</param>
        /// <returns></returns>
        Task<ICheckListType> UpdateChecklist(ICheckListType updatedChecklist);

        /// <summary>
        /// Deletes the checklist.
        /// </summary>
        /// <param name="toDelete">To delete.</param>
        /// <returns></returns>
        Task<ICheckListType> DeleteChecklist(ICheckListType toDelete);

        /// <summary>
        /// Gets all checklists.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<ICheckListType>> GetAllChecklists();

        /// <summary>
        /// Gets all checklists light.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<ICheckListType>> GetAllChecklistsLight();

        /// <summary>
        /// Gets the check list type light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<ICheckListType> GetCheckListTypeLight(object documentId, CancellationToken cT);

        /* OrderedQuestionType */
        /// <summary>
        /// Adds the type of the order question.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IOrderedQuestionType> AddOrderQuestionType(IOrderedQuestionType input);

        /// <summary>
        /// Updates the type of the order question.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IOrderedQuestionType> UpdateOrderQuestionType(IOrderedQuestionType input);

        /// <summary>
        /// Deletes the type of the order question.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task<IOrderedQuestionType> DeleteOrderQuestionType(IOrderedQuestionType input);

        /// <summary>
        /// Gets the order question by document identifier.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IOrderedQuestionType> GetOrderQuestionByDocumentId(object documentId, CancellationToken ct);

        //MissionListAssignmentType
        /// <summary>
        /// Adds the mission list assignment.
        /// </summary>
        /// <param name="newMissionListAssignment">The new mission list assignment.</param>
        /// <returns></returns>
        Task<IMissionListAssignmentType> AddMissionListAssignment(IMissionListAssignmentType newMissionListAssignment);

        /// <summary>
        /// Updates the mission list assignment.
        /// </summary>
        /// <param name="updatedMissionListAssignment">The updated mission list assignment.</param>
        /// <returns></returns>
        Task<IMissionListAssignmentType> UpdateMissionListAssignment(IMissionListAssignmentType updatedMissionListAssignment);

        /// <summary>
        /// Deletes the mission list assignment.
        /// </summary>
        /// <param name="toDelete">To delete.</param>
        /// <returns></returns>
        Task<IMissionListAssignmentType> DeleteMissionListAssignment(IMissionListAssignmentType toDelete);

        /// <summary>
        /// Gets all mission list assignments.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IMissionListAssignmentType>> GetAllMissionListAssignments();

        /// <summary>
        /// Gets all mission list assignments light.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IMissionListAssignmentType>> GetAllMissionListAssignmentsLight();

        /// <summary>
        /// Gets the mission list assignments all fields.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IMissionListAssignmentType> GetMissionListAssignmentsAllFields(object documentId);

        /// <summary>
        /// Gets the mission list assignments light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IMissionListAssignmentType> GetMissionListAssignmentsLight(object documentId, CancellationToken cT);

        //MissionAssignmentType
        /// <summary>
        /// Adds the mission assignment.
        /// </summary>
        /// <param name="newMissionAssignment">The new mission assignment.</param>
        /// <returns></returns>
        Task<IMissionAssignmentType> AddMissionAssignment(IMissionAssignmentType newMissionAssignment);

        /// <summary>
        /// Updates the mission assignment.
        /// </summary>
        /// <param name="updatedMissionAssignment">The updated mission assignment.</param>
        /// <returns></returns>
        Task<IMissionAssignmentType> UpdateMissionAssignment(IMissionAssignmentType updatedMissionAssignment, object missionAssignmentId);

        /// <summary>
        /// Deletes the mission assignment.
        /// </summary>
        /// <param name="missionAssignmentId">The mission assignment identifier.</param>
        /// <returns></returns>
        Task<IMissionAssignmentType> DeleteMissionAssignment(object missionAssignmentId);

        /// <summary>
        /// Gets all mission assignments light.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IMissionAssignmentType>> GetAllMissionAssignmentsLight();

        /// <summary>
        /// Gets the mission assignment all fields.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IMissionAssignmentType> GetMissionAssignmentAllFields(object documentId);

        /// <summary>
        /// Gets the mission assignment light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IMissionAssignmentType> GetMissionAssignmentLight(object documentId, CancellationToken cT);

        /* WfmUserType */
        /// <summary>
        /// Gets all WFM users light.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<IWfmUserType>> GetAllWfmUsersLight();

        /// <summary>
        /// Gets the user by identifier.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        Task<IWfmUserType> GetUserById(string userId);

        /// <summary>
        /// Gets the user by document identifier.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IWfmUserType> GetUserByDocumentId(object documentId);

        /* Subscriptions */
        /// <summary>
        /// Subscribes to events.
        /// </summary>
        /// <param name="eventHandler">The event handler.</param>
        /// <param name="errorHandler">The error handler.</param>
        /// <returns></returns>
        Task<IDisposable> SubscribeToEvents(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /*WFMUser subscriptions*/
        Task<IDisposable> SubscribeToAddWFMUser(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Every subscription returns an IDisposable; disposing it ends the live feed, so callers
        /// must hold on to it for as long as they want change events.
        /// </summary>
        Task<IDisposable> SubscribeToUpdateWFMUser(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Delete events arrive through the same Subscription payload as add and update events, so
        /// handlers must tell the kinds apart from the response itself.
        /// </summary>
        Task<IDisposable> SubscribeToDeleteWFMUser(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /*MissionAssignment subscriptions*/
        Task<IDisposable> SubscribeToAddMissionAssignments(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// The error handler receives stream failures, so a caller that ignores it gets no events
        /// after a failure and no sign of why.
        /// </summary>
        Task<IDisposable> SubscribeToUpdateMissionAssignments(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Subscriptions come per entity and per change kind, so listening to all changes of one
        /// entity takes three subscriptions.
        /// </summary>
        Task<IDisposable> SubscribeToDeleteMissionAssignments(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /*MissionListType subscriptions*/
        Task<IDisposable> SubscribeToAddMissionLists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Each subscription's handlers may be called on a thread other than the UI thread.
        /// </summary>
        Task<IDisposable> SubscribeToUpdateMissionLists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Dispose the returned handle when the view closes, so that deleted lists are not reported
        /// to a dead view.
        /// </summary>
        Task<IDisposable> SubscribeToDeleteMissionLists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /*LocationType subscriptions*/
        Task<IDisposable> SubscribeToAddLocations(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Locations have add and delete feeds only; there is no update subscription for them.
        /// </summary>
        Task<IDisposable> SubscribeToDeleteLocations(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /*QuestionType subscriptions*/
        Task<IDisposable> SubscribeToAddQuestions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Question updates are pushed as a whole Subscription response, not as a diff.
        /// </summary>
        Task<IDisposable> SubscribeToUpdateQuestions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Deleting a question is reported through this feed, not through the question list
        /// queries.
        /// </summary>
        Task<IDisposable> SubscribeToDeleteQuestions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /*CheckListType subscriptions*/
        Task<IDisposable> SubscribeToAddChecklists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Checklist updates need their own subscription, separate from add and delete.
        /// </summary>
        Task<IDisposable> SubscribeToUpdateChecklists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Checklist deletion feed; dispose it along with the add and update handles.
        /// </summary>
        Task<IDisposable> SubscribeToDeleteChecklists(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /*MissionType subscriptions*/
        Task<IDisposable> SubscribeToAddMissions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Mission update feed; handlers should re-read the mission if they need all of its fields.
        /// </summary>
        Task<IDisposable> SubscribeToUpdateMissions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Mission deletion feed; it reports missions removed by any client, this one included.
        /// </summary>
        Task<IDisposable> SubscribeToDeleteMissions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /*TAGSuggestions subscriptions*/
        Task<IDisposable> SubscribeToTagSuggestions(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        //EventType
        /// <summary>
        /// Gets the last5 dispatch events. (LIGHT)
        /// </summary>
        /// <param name="users">The users.</param>
        /// <returns></returns>
        Task<IEnumerable<EventType>> GetLast5DispatchEvents(List<string> users);

        /// <summary>
        /// Gets the events filtered. ALL FIELDS!!!
        /// </summary>
        /// <param name="byTime">if set to <c>true</c> [by time].</param>
        /// <param name="byRemarks">if set to <c>true</c> [by remarks].</param>
        /// <param name="byUsers">if set to <c>true</c> [by users].</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="remarks">The remarks.</param>
        /// <param name="users">The users.</param>
        /// <param name="limit">The limit.</param>
        /// <returns></returns>

        Task<IEnumerable<EventType>> GetEventsAllFieldsFiltered(
            bool byTime,
            bool byRemarks,
            bool byUsers,
            DateTime startTime,
            DateTime endTime,
            List<EventRemarksType?> remarks,
            List<string> users,
            bool excludeRemarks,
            int limit);

        /// <summary>
        /// Gets the events filtered. LIGHT
        /// </summary>
        /// <param name="byTime">if set to <c>true</c> [by time].</param>
        /// <param name="byRemarks">if set to <c>true</c> [by remarks].</param>
        /// <param name="byUsers">if set to <c>true</c> [by users].</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="remarks">The remarks.</param>
        /// <param name="users">The users.</param>
        /// <param name="limit">The limit.</param>
        /// <returns></returns>
        Task<IEnumerable<EventType>> GetEventsLightFieldsFiltered(
            bool byTime, 
            bool byRemarks, 
            bool byUsers, 
            DateTime startTime,
            DateTime endTime,
            List<EventRemarksType> remarks, 
            List<string> users, 
            bool excludeRemarks, 
            int limit);

        /* Single Report Header subscriptions*/
        Task<IDisposable> SubscribeToAddSingleReportHeader(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
        /// <summary>
        /// Report headers share one Subscription payload type for update events as for the other
        /// kinds.
        /// </summary>
        Task<IDisposable> SubscribeToUpdateSingleReportHeader(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
        /// <summary>
        /// Deletion feed for single report headers; dispose the handle to stop it.
        /// </summary>
        Task<IDisposable> SubscribeToDeleteSingleReportHeader(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);

        /// <summary>
        /// Returns every field of one daily user checklist; unlike the light variant, it takes no
        /// cancellation token.
        /// </summary>
        Task<IDailyUserChecklistType> GetDailyUserChecklistTypeAllFields(object documentId);

        /// <summary>
        /// Light fetch; the token lets a caller abandon the request when the view no longer needs
        /// it.
        /// </summary>
        Task<IDailyUserChecklistType> GetDailyUserChecklistTypeLight(object documentId, CancellationToken cT);

        /// <summary>
        /// Gets the user mission list all fields.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IUserMissionListType> GetUserMissionListAllFields(object documentId);

        /// <summary>
        /// Gets the user mission list light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IUserMissionListType> GetUserMissionListLight(object documentId, CancellationToken cT);

        /// <summary>
        /// Gets the report all fields.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IReportType> GetReportAllFields(object documentId);

        /// <summary>
        /// Gets the report light.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<IReportType> GetReportLight(object documentId, CancellationToken cT);

        /// <summary>
        /// Gets the media.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <returns></returns>
        Task<string> GetMedia(object documentId);

        /// <summary>
        /// Gets all report headers light.
        /// </summary>
        /// <returns></returns>
        Task<IncidenceType> GetAllReportHeadersLight();

        /// <summary>
        /// Report header types are added as an input/output pair, so the result carries what the
        /// server stored.
        /// </summary>
        Task<IIncidenceTypesOutputPair> AddSingleReportHeaderTypes(IIncidenceTypesOutputPair newIncidence);

        /// <summary>
        /// The update takes and returns the same pair type, so callers can replace their copy with
        /// the result.
        /// </summary>
        Task<IIncidenceTypesOutputPair> UpdateSingleReportHeaderTypes(IIncidenceTypesOutputPair updatedIncidence);

        /// <summary>
        /// Deletion also returns the pair, which lets the caller remove the matching local entry.
        /// </summary>
        Task<IIncidenceTypesOutputPair> DeleteSingleReportHeaderTypes(IIncidenceTypesOutputPair deletedIncidence);
    }

    /// <summary>
    /// Counts of open sessions grouped by kind; a new struct starts every field at zero.
    /// </summary>
    public struct OpenSessionsCount
    {
        /// <summary>
        /// Number of open radio sessions.
        /// </summary>
        public int Radio;
        /// <summary>
        /// Number of open emergency sessions.
        /// </summary>
        public int SOS;
        /// <summary>
        /// Open sessions that are neither radio nor SOS.
        /// </summary>
        public int Other;
    }
}
